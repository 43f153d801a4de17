/*
 * Accepts a Logradouro of 2 to 60 characters, so a single character fails. A null Logradouro
 * throws on Length.
 */
namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirLogradouroSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            return clienteEndereco.Logradouro.Length > 1 && clienteEndereco.Logradouro.Length <= 60;
        }
    }
}
