/*
 * Declares how FluxoCaixa records are stored and read. Incluir takes one record and returns one.
 * The Obter members return a single record by long id, or sequences filtered by fechamento id, a
 * date, a period or an EnumTipoFluxoCaixa. Three parameterless members answer yes-or-no questions.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IFluxoCaixaRepository
    {
        FluxoCaixa Incluir(FluxoCaixa fluxoCaixa);

        FluxoCaixa ObterPorId(long fluxoCaixaId);

        IEnumerable<FluxoCaixa> ObterPorFechamentoId(long fechamentoId);

        IEnumerable<FluxoCaixa> ObterTodos();

        IEnumerable<FluxoCaixa> ObterPorData(DateTime data);

        IEnumerable<FluxoCaixa> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);

        IEnumerable<FluxoCaixa> ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa tipoFluxoCaixa);

        IEnumerable<FluxoCaixa> ObterFluxoCaixaNaoUtilizadoNoFechamento();

        bool ExisteMovimentoPendente();

        bool ExisteCaixaAberto();

        bool ExisteCaixaAbertoDiaAnterior();
    }
}
