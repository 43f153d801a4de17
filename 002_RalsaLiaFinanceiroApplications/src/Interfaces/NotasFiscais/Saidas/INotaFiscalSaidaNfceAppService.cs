/*
 * Declares the service contract for outgoing Nfce invoices. It covers insert, delete, cancellation
 * with a date and a reason, and lookups by invoice id or by sale and point-of-sale pair.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas
{
    /// <summary>
    /// Unlike the Cfe service, this interface does not extend IDisposable.
    /// </summary>
    public interface INotaFiscalSaidaNfceAppService
    {
        NotaFiscalSaidaNfceModel Incluir(NotaFiscalSaidaNfceModel notaFiscalSaidaNfce);
        void Excluir(int notaFiscalSaidaId);
        void Cancelar(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "");
        /// <summary>
        /// incluirHistoricoNoRetorno defaults to false; pass true to ask for history entries too.
        /// </summary>
        NotaFiscalSaidaNfceModel ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId, bool incluirHistoricoNoRetorno = false);
        NotaFiscalSaidaNfceModel ObterPorVendaIdEPdvId(long vendaId, int pdvId, bool incluirHistoricoNoRetorno = false);
        IEnumerable<NotaFiscalSaidaNfceModel> ObterTodas();
    }
}
