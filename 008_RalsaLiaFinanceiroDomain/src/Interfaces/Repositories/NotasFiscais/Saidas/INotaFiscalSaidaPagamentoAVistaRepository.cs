/*
 * Persistence contract for cash-payment records of an output invoice, where one invoice can have
 * several.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaPagamentoAVistaRepository : IDisposable
    {
        NotaFiscalSaidaPagamentoAVista Incluir(NotaFiscalSaidaPagamentoAVista notaFiscalSaidaPagamentoAVista);
        /// <summary>
        /// Deletion uses the output invoice id, the same key for which ObterPorNotaFiscalSaidaId
        /// returns a sequence.
        /// </summary>
        void Excluir(int notaFiscalSaidaId);
        IEnumerable<NotaFiscalSaidaPagamentoAVista> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        IEnumerable<NotaFiscalSaidaPagamentoAVista> ObterTodos();
    }
}
