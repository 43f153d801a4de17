/*
 * Treats Telefone as optional: null or empty passes, and anything else must be at most 20
 * characters long.
 */
namespace QuateTor.Domain.Specification.Clientes
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirTelefoneSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.Telefone))
                return true;

            return cliente.Telefone.Length <= 20;
        }
    }
}
