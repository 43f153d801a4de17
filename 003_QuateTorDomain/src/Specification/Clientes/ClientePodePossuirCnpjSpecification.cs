/*
 * Treats Cnpj as optional: null or empty passes, and any other value must pass
 * CnpjValidation.ValidarCnpj.
 */
using DomainValidation.Interfaces.Specification;

namespace QuateTor.Domain.Specification.Clientes
{
    using QuateTor.Domain.Entities.Clientes;
    using QuateTor.Domain.Validation.Documentos;

    public class ClientePodePossuirCnpjSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.Cnpj))
            {
                return true;
            }
            else
            {
                // Only non-empty values reach the validator, so it never receives null or an empty
                // string from here.
                return CnpjValidation.ValidarCnpj(cliente.Cnpj);
            }
        }
    }
}
