/*
 * Requires the FluxoCaixa's FormaPagamento id to match a stored record, meaning the injected
 * repository's lookup must return non-null.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Interfaces.Repositories;

    public class FluxoCaixaDevePossuirFormaPagamentoCadastradoSpecification : ISpecification<FluxoCaixa>
    {
        private readonly IFormaPagamentoRepository _formaPagamentoRepository;

        public FluxoCaixaDevePossuirFormaPagamentoCadastradoSpecification(IFormaPagamentoRepository formaPagamentoRepository)
        {
            _formaPagamentoRepository = formaPagamentoRepository;
        }

        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            // Only the id is read, so no other property on the attached FormaPagamento is
            // compared. A null FormaPagamento throws here instead of failing the check.
            return _formaPagamentoRepository.ObterPorId(fluxoCaixa.FormaPagamento.FormaPagamentoId) != null;
        }
    }
}
