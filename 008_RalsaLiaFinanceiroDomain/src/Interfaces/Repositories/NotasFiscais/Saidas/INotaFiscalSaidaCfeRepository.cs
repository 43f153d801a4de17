/*
 * Persistence contract for NotaFiscalSaidaCfe records. A record is found either by its output
 * invoice id or by a sale id paired with a point-of-sale id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaCfeRepository : IDisposable
    {
        NotaFiscalSaidaCfe Incluir(NotaFiscalSaidaCfe notaFiscalSaidaCfe);
        /// <summary>
        /// Cancellation takes the whole entity rather than an id, so the caller needs a loaded
        /// record first.
        /// </summary>
        void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfe notaFiscalSaidaCfe);
        void Excluir(int notaFiscalSaidaId);
        NotaFiscalSaidaCfe ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        NotaFiscalSaidaCfe ObterPorVendaIdEPdvId(long vendaId, int pdvId);
        IEnumerable<NotaFiscalSaidaCfe> ObterTodos();
    }
}
