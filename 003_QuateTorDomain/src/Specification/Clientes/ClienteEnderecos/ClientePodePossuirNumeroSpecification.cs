/*
 * Accepts a Numero of 1 to 60 characters. Empty fails, and a null Numero throws on Length rather
 * than returning false.
 */
namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirNumeroSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            return clienteEndereco.Numero.Length > 0 && clienteEndereco.Numero.Length <= 60;
        }
    }
}
