/*
 * Builds the validator used before a customer order is closed. It holds one rule: the stored order
 * must exist and must not already be closed. The repository passed in is handed to that
 * specification for its lookup.
 */
using DomainValidation.Interfaces.Validation;
using DomainValidation.Validation;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Specification.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Validation.PedidosCliente
{
    public class PedidoClienteAptoParaSerFechadoValidation : Validator<PedidoCliente>
    {
        public PedidoClienteAptoParaSerFechadoValidation(IPedidoClienteRepository pedidoClienteRepository)
        {
            var pedidoClientePodeSerFechado = new PedidoClienteAlterarPedidoParaFechadoSpecification(pedidoClienteRepository);

            // This "already closed" message is also reported when the order is not found, because
            // the specification returns false for a missing order too.
            Add("pedidoClientePodeSerFechado", new Rule<PedidoCliente>(pedidoClientePodeSerFechado, "Pedido do Cliente já fechado!"));
        }
    }
}
