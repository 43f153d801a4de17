using System;
using System.Collections.Generic;
using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Domain.Interfaces.Repositories.Nfces
{
    /// <summary>
    /// Cancelling records a NfceCancelamento apart from the note itself. ObterPorVendaId also needs
    /// the PDV number, so the same sale id can occur on more than one PDV.
    /// </summary>
    public interface INfceRepository
    {
        /// <summary>
        /// Incluir uma nova Nfce
        /// </summary>
        Nfce Incluir(Nfce nfce);

        /// <summary>
        /// Incluir uma nova NfceXml
        /// </summary>
        void IncluirNfceXml(Nfce nfce);

        /// <summary>
        /// Incluir uma nova NfceCancelamento
        /// </summary>
        void IncluirCancelamento(NfceCancelamento nfceCancelamento);

        /// <summary>
        /// Cancelar uma Nfce
        /// </summary>
        void Cancelar(NfceCancelamento nfceCancelamento);

        /// <summary>
        /// Deletar uma Nfce
        /// </summary>
        void Excluir(long nfceId);

        /// <summary>
        /// Obter uma Nfce pelo ID
        /// </summary>
        Nfce ObterPorId(long nfceId);

        /// <summary>
        /// Obter todas as Nfce
        /// </summary>
        IEnumerable<Nfce> ObterTodos();

        /// <summary>
        /// Obter as Nfce pelo Periodo
        /// </summary>
        IEnumerable<Nfce> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Obter a Nfce pelo id da venda
        /// </summary>
        Nfce ObterPorVendaId(long vendaId, int numeroPdv);
    }
}
