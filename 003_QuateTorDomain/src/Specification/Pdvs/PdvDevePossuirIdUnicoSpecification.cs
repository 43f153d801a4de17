/*
 * Specification requiring that no Pdv with the same PdvId is stored yet. The repository lookup
 * must return null, so validating a Pdv that is already saved fails.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Domain.Specification.Pdvs
{
    public class PdvDevePossuirIdUnicoSpecification : ISpecification<Pdv>
    {
        private readonly IPdvRepository _pdvRepository;

        public PdvDevePossuirIdUnicoSpecification(IPdvRepository pdvRepository)
        {
            _pdvRepository = pdvRepository;
        }

        public bool IsSatisfiedBy(Pdv pdv)
        {
            return _pdvRepository.ObterPorId(pdv.PdvId) == null;
        }
    }
}
