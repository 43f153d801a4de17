/*
 * Declares Cfe storage and XML access. Incluir returns the Cfe, and Cancelar takes a long id with
 * a chaveCancelamento string. Reads return Cfe entities, a QR code XML string, or CfeXml records
 * by period or venda.
 */
using QuateTor.Domain.Entities.Sats;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ICfeRepository
    {
        Cfe Incluir(Cfe cfe);

        void Alterar(Cfe cfe);

        void Cancelar(long cfeId, string chaveCancelamento);

        void Excluir(long cfeId);

        Cfe ObterPorId(long cfeId);

        IEnumerable<Cfe> ObterTodos();

        IEnumerable<Cfe> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Needs the PDV number as well as the venda id to return one Cfe.
        /// </summary>
        Cfe ObterPorVendaId(long vendaId, int numeroPdv);

        string ObterQrCodeXml(long cfeId);

        IEnumerable<CfeXml> ObterXmlsPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        CfeXml ObterXmlsPorVendaId(long vendaId);
    }
}
