/*
 * Read-only lookup of FormaPagamento. ObterTodos defaults soOsVisuais to false, so a call without
 * arguments passes false.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface IFormaPagamentoService
    {
        FormaPagamento ObterPorId(int formaRecebimentoId);
        IEnumerable<FormaPagamento> ObterTodos(bool soOsVisuais = false);
    }
}
