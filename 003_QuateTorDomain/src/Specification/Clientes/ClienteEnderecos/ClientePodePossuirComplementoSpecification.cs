/*
 * Treats Complemento as optional: null or empty passes, and otherwise it must be at most 60
 * characters.
 */
namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    using DomainValidation.Interfaces.Specification;
    using QuateTor.Domain.Entities.Clientes;

    public class ClientePodePossuirComplementoSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            if (string.IsNullOrEmpty(clienteEndereco.Complemento))
            {
                return true;
            }

            // The empty case has already returned, so Length > 0 always holds here and only the
            // 60-character limit decides.
            return clienteEndereco.Complemento.Length > 0 && clienteEndereco.Complemento.Length <= 60;
        }

    }
}
