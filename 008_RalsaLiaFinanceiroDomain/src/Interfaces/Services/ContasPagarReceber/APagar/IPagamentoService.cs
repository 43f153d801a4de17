/*
 * Service that posts a NotaFiscalSaidaPagamentoAVista either as a card BancoContaMovimento or as a
 * LivroCaixa entry.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.APagar
{
    public interface IPagamentoService : IDisposable
    {
        void IncluirBancoContaMovimentoCartaoPelaNotaFiscalSaidaPagamentoAVista(NotaFiscalSaidaPagamentoAVista avista);
        void IncluirLivroCaixaPelaNotaFiscalSaidaPagamentoAVista(NotaFiscalSaidaPagamentoAVista avista);
    }
}
