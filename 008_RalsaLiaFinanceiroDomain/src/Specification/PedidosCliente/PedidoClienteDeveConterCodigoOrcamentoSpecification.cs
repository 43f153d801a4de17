/*
 * Declares an empty class with no members; it implements no specification and checks nothing.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Specification.PedidosCliente
{
    public class PedidoClienteDeveConterCodigoOrcamentoSpecification
    {
    }
}
