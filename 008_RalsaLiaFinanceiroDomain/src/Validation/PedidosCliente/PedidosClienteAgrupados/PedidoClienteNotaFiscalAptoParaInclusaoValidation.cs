/*
 * Validates a group of orders meant for one invoice. It holds one rule, that all orders share a
 * customer. The repository passed in is used to look up each order's customer.
 */
using DomainValidation.Interfaces.Validation;
using DomainValidation.Validation;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Specification.PedidosCliente.PedidosClienteAgrupados;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Validation.PedidosCliente.PedidosClienteAgrupados
{
    public class PedidoClienteNotaFiscalAptoParaInclusaoValidation : Validator<IEnumerable<PedidoClienteNotaFiscal>>
    {
        public PedidoClienteNotaFiscalAptoParaInclusaoValidation(IPedidoClienteRepository pedidoClienteRepository)
        {
            var pedidoClienteNotaFiscalDevemConterApenasPedidosDoMesmoClienteSpec = new PedidoClienteNotaFiscalDevemConterApenasPedidosDoMesmoClienteSpecification(pedidoClienteRepository);
            // A sequence with zero or one order always passes this rule. A customer mismatch
            // anywhere in the group stops the check and reports this message.
            Add("pedidosClienteAgrupadosDoMesmoCliente", new Rule<IEnumerable<PedidoClienteNotaFiscal>>(pedidoClienteNotaFiscalDevemConterApenasPedidosDoMesmoClienteSpec, "Os pedidos são de clientes diferentes! Para agrupar os pedidos devem ser do mesmo cliente!"));
        }
    }
}
