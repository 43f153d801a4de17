/*
 * Allows closing when the repository reports an open caixa, either through ExisteCaixaAberto or,
 * failing that, through ExisteCaixaAbertoDiaAnterior. The FluxoCaixa argument itself is never
 * read.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FecharCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Interfaces.Repositories.Pdvs;

    public class FecharCaixaDevePossuirCaixaAbertoSpecification : ISpecification<FluxoCaixa>
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public FecharCaixaDevePossuirCaixaAbertoSpecification(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
        }

        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            bool existe = _fluxoCaixaRepository.ExisteCaixaAberto();

            // The fallback query runs only when the first returns false. Either query returning
            // true is enough to pass, and the check fails only when both return false.
            if (!existe)
            {
                existe = _fluxoCaixaRepository.ExisteCaixaAbertoDiaAnterior();
            }
            
            return existe;
        }
    }
}
