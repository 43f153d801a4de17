/*
 * Declares CfeCancelamento storage. Incluir reports its outcome as a bool, and reads go by long id
 * or return the full sequence.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ICfeCancelamentoRepository
    {
        bool Incluir(CfeCancelamento cfeCancelamento);

        CfeCancelamento ObterPorId(long cfeId);

        IEnumerable<CfeCancelamento> ObterTodos();
    }
}
