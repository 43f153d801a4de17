/*
 * Requires the FluxoCaixa's Operador id to match a stored record, meaning the injected
 * repository's lookup must return non-null.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Interfaces.Repositories;

    public class FluxoCaixaDevePossuirOperadorValidoSpecification : ISpecification<FluxoCaixa>
    {
        private readonly IOperadorRepository _operadorRepository;

        public FluxoCaixaDevePossuirOperadorValidoSpecification(IOperadorRepository operadorRepository)
        {
            _operadorRepository = operadorRepository;
        }

        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            // Only OperadorId is read, so no other property of the attached Operador is compared.
            // A null Operador throws here.
            return _operadorRepository.ObterPorId(fluxoCaixa.Operador.OperadorId) != null;
        }
    }
}
