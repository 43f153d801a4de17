/*
 * Stores a CfeCancelamento and, when that insert succeeds, marks the matching Cfe as cancelled.
 * Both reads pass straight through to the cancellation repository.
 */
namespace QuateTor.Domain.Services
{
    using System.Collections.Generic;
    using Entities.Sats;
    using Enums;
    using Interfaces.Repositories.Sats;
    using Interfaces.Services.Sats;

    public class CfeCancelamentoService : ICfeCancelamentoService
    {
        private readonly ICfeCancelamentoRepository _cfeCancelamentoRepository;
        private readonly ICfeRepository _cfeRepository;

        public CfeCancelamentoService(ICfeCancelamentoRepository cfeCancelamentoRepository, ICfeRepository cfeRepository)
        {
            _cfeCancelamentoRepository = cfeCancelamentoRepository;
            _cfeRepository = cfeRepository;
        }

        public void Incluir(CfeCancelamento cfeCancelamento)
        {
            // The Cfe update runs only when the insert reports true, so a failed insert leaves the
            // Cfe status untouched. The update object carries only CfeId and Status, and every
            // other field keeps its default value.
            if(_cfeCancelamentoRepository.Incluir(cfeCancelamento))
                _cfeRepository.Alterar(new Cfe { CfeId = cfeCancelamento.CfeId, Status = EnumCfeStatus.Cancelado });
        }

        /// <summary>
        /// The id is handed unchanged to the cancellation repository's ObterPorId.
        /// </summary>
        public CfeCancelamento ObterPorId(long cfeId)
        {
            return _cfeCancelamentoRepository.ObterPorId(cfeId);
        }

        public IEnumerable<CfeCancelamento> ObterTodos()
        {
            return _cfeCancelamentoRepository.ObterTodos();
        }
    }
}
