/*
 * Treats Email as optional: null or empty passes. Otherwise the address must be at most 60
 * characters and must pass EmailValidation.ValidarEmail.
 */
namespace QuateTor.Domain.Specification.Clientes
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;
    using QuateTor.Domain.Validation.Email;

    public class ClientePodePossuirEmailSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.Email))
            {
                return true;
            }
            else
            {
                // The length test runs first, so a 61-character address fails without ever
                // reaching the format validator.
                if (cliente.Email.Length > 60)
                {
                    return false;
                }

                return EmailValidation.ValidarEmail(cliente.Email);
            }
        }
    }
}
