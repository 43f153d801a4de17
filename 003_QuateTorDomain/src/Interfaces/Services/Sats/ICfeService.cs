using QuateTor.Domain.Entities.Sats;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    /// <summary>
    /// SAT fiscal coupons (CF-e) and their XML.
    /// </summary>
    public interface ICfeService
    {
        Cfe Salvar(Cfe cfe);
        /// <summary>
        /// Cancelling requires the cancellation key together with the coupon id.
        /// </summary>
        void Cancelar(long cfeId, string chaveCancelamento);
        void Excluir(long cfeId);
        Cfe ObterPorId(long cfeId);
        IEnumerable<Cfe> ObterTodos();
        IEnumerable<Cfe> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);
        /// <summary>
        /// A sale id is only unique within a PDV, so both are needed.
        /// </summary>
        Cfe ObterPorVendaId(long vendaId, int pdvId);

        /// <summary>
        /// Este método retorna o qrCodeXml de determinado cfe. Caso aconteça algum erro no processo ele retorna vazio.
        /// </summary>
        /// <param name="cfeId"></param>
        /// <returns></returns>
        string ObterQrCodeXml(long cfeId);

        /// <summary>
        /// Obtêm todos os arquivos XML da busca por período de CF-e's de venda
        /// </summary>
        /// <param name="dataInicial"></param>
        /// <param name="dataFinal"></param>
        /// <returns>IEnumerable do type CfeXml</returns>
        IEnumerable<CfeXml> ObterXmlsPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Obtêm o xml do cupom fiscal emitido através do vendaId
        /// </summary>
        /// <param name="vendaId"></param>
        /// <returns>Retorna uma entidade CfeXml</returns>
        CfeXml ObterXmlsPorVendaId(long vendaId);
    }
}
