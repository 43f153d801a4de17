/*
 * Includes and reads CfeCancelamento entries. ObterPorId takes a long named cfeId, the same key
 * type that ICfeService uses for Cfe.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface ICfeCancelamentoService
    {
        void Incluir(CfeCancelamento cfeCancelamento);
        CfeCancelamento ObterPorId(long cfeId);
        IEnumerable<CfeCancelamento> ObterTodos();
    }
}
