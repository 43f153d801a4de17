using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Payment methods are read-only. When soOsVisuais is left at its default of false, ObterTodos
    /// is asked for every method, not only the ones flagged for display.
    /// </summary>
    public interface IFormaPagamentoRepository
    {
        /// <summary>
        /// Obter uma forma de pagamento pelo <see cref="FormaPagamentoId"/>
        /// </summary>
        FormaPagamento ObterPorId(int formaRecebimentoId);

        /// <summary>
        /// Obter todas as formas de pagamento
        /// </summary>
        IEnumerable<FormaPagamento> ObterTodos(bool soOsVisuais = false);
    }
}
