/*
 * Specification on a FluxoCaixa that passes only while the repository reports an open caixa. The
 * FluxoCaixa argument is never read, so the outcome depends solely on repository state at the
 * moment IsSatisfiedBy is called.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Domain.Specification.FluxosCaixa.Sangrias
{
    public class SangriaDevePossuirCaixaAbertoSpecification : ISpecification<Entities.FluxosCaixa.FluxoCaixa>
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public SangriaDevePossuirCaixaAbertoSpecification(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
        }

        public bool IsSatisfiedBy(Entities.FluxosCaixa.FluxoCaixa fluxoCaixa)
        {
            return _fluxoCaixaRepository.ExisteCaixaAberto();
        }
    }
}
