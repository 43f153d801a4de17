/*
 * Treats Celular as optional: null or empty passes, and anything else must be at most 20
 * characters long.
 */
using DomainValidation.Interfaces.Specification;

namespace QuateTor.Domain.Specification.Clientes
{
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirCelularSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.Celular))
                return true;

            return cliente.Celular.Length <= 20;
        }
    }
}
