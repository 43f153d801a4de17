/*
 * Declares a customer-order validator whose constructor registers no rules, so it has nothing of
 * its own to check.
 */
using DomainValidation.Validation;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Specification.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Validation.PedidosCliente
{
    public class PedidoClienteValidation : Validator<PedidoCliente>
    {
        public PedidoClienteValidation()
        {
        }
    }
}
