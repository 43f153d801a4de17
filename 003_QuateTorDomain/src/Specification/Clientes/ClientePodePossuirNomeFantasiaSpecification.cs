/*
 * Treats NomeFantasia as optional: null or empty passes, and otherwise it must be at most 60
 * characters. No content is checked, so 60 spaces pass.
 */
using DomainValidation.Interfaces.Specification;

namespace QuateTor.Domain.Specification.Clientes
{
    using QuateTor.Domain.Entities.Clientes;
    using QuateTor.Domain.Validation.Email;

    public class ClientePodePossuirNomeFantasiaSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.NomeFantasia))
            {
                return true;
            }
            else
            {
                return cliente.NomeFantasia.Length <= 60;
            }
        }
    }
}
