/*
 * Validates a Cliente with one DomainValidation rule: the RazaoSocial specification, registered
 * under the key razaoSocialValida with a message that states the 2 to 60 character range.
 */
namespace QuateTor.Domain.Validation.Clientes
{
    using DomainValidation.Validation;
    using Entities.Clientes;
    using Specification.Clientes;

    /// <summary>
    /// Classe responsável por validar as regras da entidade Cliente
    /// </summary>
    public class ClienteValidation : Validator<Cliente>
    {
        public ClienteValidation()
        {
            var clienteDevePossuirRazaoSocialSpecification = new ClienteDevePossuirRazaoSocialSpecification();

            Add("razaoSocialValida", new Rule<Cliente>(clienteDevePossuirRazaoSocialSpecification, "Razão Social deve conter entre 2 e 60 caracteres !"));
        }
    }
}
