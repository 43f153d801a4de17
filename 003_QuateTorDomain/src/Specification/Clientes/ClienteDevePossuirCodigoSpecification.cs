/*
 * Requires a Cliente Codigo of 1 to 20 characters. Null or empty fails, and so does any code
 * longer than 20 characters.
 */
using DomainValidation.Interfaces.Specification;

namespace QuateTor.Domain.Specification.Clientes
{
    using QuateTor.Domain.Entities.Clientes;

    public class ClienteDevePossuirCodigoSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            if (string.IsNullOrEmpty(cliente.Codigo))
            {
                return false;
            }
            else
            {
                return cliente.Codigo.Length <= 20;
            }
            
        }
    }
}
