/*
 * Declares the service contract for outgoing Cfe invoices. It covers insert, cancel, delete and
 * lookups by invoice id or by sale and point-of-sale pair.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas
{
    /// <summary>
    /// Extends IDisposable, so whoever obtains an instance should dispose it after use.
    /// </summary>
    public interface INotaFiscalSaidaCfeAppService : IDisposable
    {
        NotaFiscalSaidaCfeModel Incluir(NotaFiscalSaidaCfeModel notaFiscalSaidaCfe);
        void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfeModel notaFiscalSaidaCfe);
        void Excluir(int notaFiscalSaidaId);
        NotaFiscalSaidaCfeModel ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        NotaFiscalSaidaCfeModel ObterPorVendaIdEPdvId(long vendaId, int pdvId);
        IEnumerable<NotaFiscalSaidaCfeModel> ObterTodos();
    }
}
