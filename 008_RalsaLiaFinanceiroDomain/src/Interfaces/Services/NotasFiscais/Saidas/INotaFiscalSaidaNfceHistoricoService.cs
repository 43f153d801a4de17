/*
 * Read-only service that lists NotaFiscalSaidaNfceHistorico entries for one output invoice or for
 * all of them.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaNfceHistoricoService : IDisposable
    {
        IEnumerable<NotaFiscalSaidaNfceHistorico> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        IEnumerable<NotaFiscalSaidaNfceHistorico> ObterTodos();
    }
}
