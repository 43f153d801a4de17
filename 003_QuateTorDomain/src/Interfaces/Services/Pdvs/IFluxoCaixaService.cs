/*
 * Works with cash movements (FluxoCaixa). AbirCaixa and FazerSuprimentoCaixa take and return one
 * movement, while FecharCaixa and FazerSangriaCaixa take and return sequences. Queries select by
 * id, closing id, date, period, EnumTipoFluxoCaixa, or movements not yet used in a closing,
 * optionally grouped by payment form and type. Two bool checks report pending movements and an
 * open cash register.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface IFluxoCaixaService
    {
        FluxoCaixa AbirCaixa(FluxoCaixa fluxoCaixa);
        IEnumerable<FluxoCaixa> FecharCaixa(IEnumerable<FluxoCaixa> fluxosCaixa);
        IEnumerable<FluxoCaixa> FazerSangriaCaixa(IEnumerable<FluxoCaixa> fluxosCaixa);
        FluxoCaixa FazerSuprimentoCaixa(FluxoCaixa fluxoCaixa);
        FluxoCaixa ObterPorId(long fluxoCaixaId);
        IEnumerable<FluxoCaixa> ObterPorFechamentoId(long fechamentoId);
        IEnumerable<FluxoCaixa> ObterTodos();
        IEnumerable<FluxoCaixa> ObterPorData(DateTime data);
        IEnumerable<FluxoCaixa> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);
        IEnumerable<FluxoCaixa> ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa tipoFluxoCaixa);
        IEnumerable<FluxoCaixa> ObterFluxoCaixaNaoUtilizadoNoFechamento();
        bool ExisteMovimentoPendente();
        bool ExisteCaixaAberto();
        IEnumerable<FluxoCaixa> ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamentoETipoFluxoCaixa();
    }
}
