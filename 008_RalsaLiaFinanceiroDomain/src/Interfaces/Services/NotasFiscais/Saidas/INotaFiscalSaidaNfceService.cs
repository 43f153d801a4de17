/*
 * Service for NotaFiscalSaidaNfce. Unlike its repository, it returns the inserted record, deletes
 * by output invoice id and adds cancellation with a date and reason.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaNfceService : IDisposable
    {
        NotaFiscalSaidaNfce Incluir(NotaFiscalSaidaNfce notaFiscalSaidaNfce);
        void Excluir(int notaFiscalSaidaId);
        void Cancelar(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "");
        /// <summary>
        /// incluirHistoricoNoRetorno defaults to false, so a caller passes true to ask for history
        /// on the result.
        /// </summary>
        NotaFiscalSaidaNfce ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId, bool incluirHistoricoNoRetorno = false);
        NotaFiscalSaidaNfce ObterPorVendaIdEPdvId(long vendaId, int pdvId, bool incluirHistoricoNoRetorno = false);
        IEnumerable<NotaFiscalSaidaNfce> ObterTodas();
    }
}
