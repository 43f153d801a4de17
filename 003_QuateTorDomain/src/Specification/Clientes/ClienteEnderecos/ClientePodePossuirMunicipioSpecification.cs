/*
 * Accepts a Municipio of 2 to 60 characters, so a single character fails. A null Municipio throws
 * on Length.
 */
namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirMunicipioSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            return clienteEndereco.Municipio.Length > 1 && clienteEndereco.Municipio.Length <= 60;
        }
    }
}
