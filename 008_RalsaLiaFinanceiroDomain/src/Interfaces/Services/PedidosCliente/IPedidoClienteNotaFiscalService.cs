/*
 * Service for order-to-invoice links. Links are inserted as a batch and removed or read by the
 * invoice key.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente
{
    public interface IPedidoClienteNotaFiscalService : IDisposable
    {
        void Incluir(IEnumerable<PedidoClienteNotaFiscal> pedidosClienteAgrupados);
        void ExcluirPorNfId(int nfId);
        IEnumerable<PedidoClienteNotaFiscal> ObterPorNfId(int cfeId);
        IEnumerable<PedidoClienteNotaFiscal> ObterTodas();
    }
}
