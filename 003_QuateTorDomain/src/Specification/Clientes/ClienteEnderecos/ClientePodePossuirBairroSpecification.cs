/*
 * Accepts a Bairro of 1 to 60 characters. Empty fails, and a null Bairro throws on Length rather
 * than returning false.
 */
namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirBairroSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            return clienteEndereco.Bairro.Length > 0 && clienteEndereco.Bairro.Length <= 60;
        }
    }
}
