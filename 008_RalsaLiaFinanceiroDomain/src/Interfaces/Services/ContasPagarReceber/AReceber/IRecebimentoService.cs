/*
 * Service that records receipts: cash receipts from an output invoice's
 * NotaFiscalSaidaPagamentoAVista, and deferred receipts from a ContaReceber.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber
{
    public interface IRecebimentoService : IDisposable
    {
        void IncluirRecebimentoAVista(NotaFiscalSaidaPagamentoAVista avista);
        void IncluirRecebimentoAPrazo(ContaReceber contaReceber);
    }
}
