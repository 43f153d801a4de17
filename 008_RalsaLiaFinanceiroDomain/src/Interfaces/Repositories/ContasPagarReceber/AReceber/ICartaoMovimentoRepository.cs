/*
 * Adds card movements and cancels or deletes them. Both removal calls select movements by origin
 * text, company, invoice id and origin id, not by movement id.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber
{
    public interface ICartaoMovimentoRepository : IDisposable
    {
        CartaoMovimento Incluir(CartaoMovimento cartaoMovimento);
        void Carncelar(string origem, int empresaId, int notaFiscalId, int origemId);
        void Excluir(string origem, int empresaId, int notaFiscalId, int origemId);
    }
}
