/*
 * Contract for links between customer orders and an invoice. Links are written as a batch and
 * removed or read by the invoice key nfId.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente
{
    public interface IPedidoClienteNotaFiscalRepository : IDisposable
    {
        void Incluir(IEnumerable<PedidoClienteNotaFiscal> pedidosClienteNotaFiscal);
        void ExcluirPorNfId(int nfId);
        IEnumerable<PedidoClienteNotaFiscal> ObterPorNfId(int nfId);
        IEnumerable<PedidoClienteNotaFiscal> ObterTodas();
    }
}
