/*
 * Declares Nfce operations keyed by long ids. Cancelar takes an NfceCancelamento object instead of
 * an id, and ObterPorVendaId needs both the venda id and the PDV number.
 */
using QuateTor.Domain.Entities.Nfces;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface INfceService
    {
        Nfce Incluir(Nfce nfce);

        void Cancelar(NfceCancelamento nfceCancelamento);

        void Excluir(long nfceId);

        Nfce ObterPorId(long nfceId);

        IEnumerable<Nfce> ObterTodos();

        IEnumerable<Nfce> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        Nfce ObterPorVendaId(long vendaId, int numeroPdv);

        IEnumerable<Nfce> ObterPorPeriodoEComVendaCompleta(DateTime dataInicial, DateTime dataFinal);
    }
}
