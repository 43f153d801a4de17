/*
 * Declares an empty internal class with no rules or members.
 */
namespace QuateTor.Domain.Validation.Clientes
{
    using Specification.Clientes;

    class ClienteAptoParaInclusaoValidation
    {
    }
}
