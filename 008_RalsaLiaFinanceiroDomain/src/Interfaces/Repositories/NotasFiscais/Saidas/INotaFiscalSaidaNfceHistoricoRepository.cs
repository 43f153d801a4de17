/*
 * Read-only contract for NotaFiscalSaidaNfceHistorico entries. One output invoice id can map to
 * several entries, so lookups return sequences.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaNfceHistoricoRepository : IDisposable
    {
        IEnumerable<NotaFiscalSaidaNfceHistorico> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        IEnumerable<NotaFiscalSaidaNfceHistorico> ObterTodos();
    }
}
