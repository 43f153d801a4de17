/*
 * Treats Cep as optional: null or empty passes, and any other value must be exactly 8 characters.
 * For example, "01310100" passes, while "01310-100" has 9 characters and fails.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Clientes;

namespace QuateTor.Domain.Specification.Clientes.ClienteEnderecos
{
    public class ClientePodePossuirCepSpecification : ISpecification<ClienteEndereco>
    {
        public bool IsSatisfiedBy(ClienteEndereco clienteEndereco)
        {
            if (string.IsNullOrEmpty(clienteEndereco.Cep?.ToString()))
            {
                return true;
            }

            return clienteEndereco.Cep.Length == 8;
        }

    }
}
