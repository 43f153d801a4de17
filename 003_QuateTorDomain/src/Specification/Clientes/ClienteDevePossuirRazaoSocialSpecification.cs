/*
 * Accepts a RazaoSocial of 2 to 60 characters. A null RazaoSocial throws on Length instead of
 * returning false.
 */
namespace QuateTor.Domain.Specification.Clientes
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClienteDevePossuirRazaoSocialSpecification : ISpecification<Cliente>
    {
        public bool IsSatisfiedBy(Cliente cliente)
        {
            return cliente.RazaoSocial.Length > 1 && cliente.RazaoSocial.Length < 61;
        }
    }
}
