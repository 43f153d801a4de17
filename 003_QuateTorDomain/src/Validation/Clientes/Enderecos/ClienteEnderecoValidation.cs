/*
 * Validates a client's address with six rules, one each for logradouro, bairro, cep, complemento,
 * municipio and numero, each paired with the message reported when its specification fails. The
 * address passed to the constructor only decides whether any rules are registered.
 */
namespace QuateTor.Domain.Validation.Clientes.Enderecos
{
    using DomainValidation.Validation;
    using Entities.Clientes;
    using Specification.Clientes.ClienteEnderecos;

    /// <summary>
    /// Classe responsável por validar a entidade ClienteEndereco
    /// </summary>
    public class ClienteEnderecoValidation : Validator<ClienteEndereco>
    {
        public ClienteEnderecoValidation( ClienteEndereco clienteEndereco)
        {
            // A null address leaves the validator with no rules at all. Because rules are bound
            // only at construction, a validator built for a null address stays empty.
            if (clienteEndereco == null) return;
            var clientePodePossuirLogradouroSpecification = new ClientePodePossuirLogradouroSpecification();
            var clientePodePossuirBairroSpecification = new ClientePodePossuirBairroSpecification();
            var clientePodePossuirMunicipioSpecification = new ClientePodePossuirMunicipioSpecification();
            var clientePodePossuirNumeroSpecification = new ClientePodePossuirNumeroSpecification();
            var clientePodePossuirCepSpecification = new ClientePodePossuirCepSpecification();
            var clientePodePossuirComplementoSpecification = new ClientePodePossuirComplementoSpecification();

            // The limits written in these messages are only text; the specifications alone decide
            // what is accepted, so a change to a limit must be made in both places.
            Add("logradouroValido", new Rule<ClienteEndereco>(clientePodePossuirLogradouroSpecification, "Logradouro deve conter entre 2 e 60 caracteres !"));
            Add("bairroValido", new Rule<ClienteEndereco>(clientePodePossuirBairroSpecification, "Bairro deve conter entre 1 e 60 caracteres !"));
            Add("cepValido", new Rule<ClienteEndereco>(clientePodePossuirCepSpecification, "Cep pode estar em branco ou conter 8 caracteres !"));
            Add("complementoValido", new Rule<ClienteEndereco>(clientePodePossuirComplementoSpecification, "Complemento pode estar em branco ou conter no máximo 60 caracteres !"));
            Add("municipioValido", new Rule<ClienteEndereco>(clientePodePossuirMunicipioSpecification, "Municipio deve conter entre 2 e 60 caracteres !"));
            Add("numeroValido", new Rule<ClienteEndereco>(clientePodePossuirNumeroSpecification, "Número deve conter entre 1 e 60 caracteres !"));
        }
    }
}
