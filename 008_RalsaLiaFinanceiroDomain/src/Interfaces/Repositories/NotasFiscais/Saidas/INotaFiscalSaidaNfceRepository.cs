/*
 * Persistence contract for NotaFiscalSaidaNfce records, found by output invoice id or by sale and
 * point-of-sale ids.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaNfceRepository : IDisposable
    {
        void Incluir(NotaFiscalSaidaNfce notaFiscalSaidaNfce);
        /// <summary>
        /// Removal uses the record's own long id, while lookup uses the int output invoice id.
        /// </summary>
        void Excluir(long notaFiscalSaidaNfceId);
        NotaFiscalSaidaNfce ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        NotaFiscalSaidaNfce ObterPorVendaIdEPdvId(long vendaId, int pdvId);
        IEnumerable<NotaFiscalSaidaNfce> ObterTodas();
    }
}
