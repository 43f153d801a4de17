/*
 * Specification that a Pagamento references a FormaPagamento present in the repository, looked up
 * by FormaPagamentoId. It checks existence only.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirFormaPagamentoCadastradoSpecification : ISpecification<Pagamento>
    {
        private readonly IFormaPagamentoRepository _formaPagamentoRepository;

        public PagamentoDevePossuirFormaPagamentoCadastradoSpecification(IFormaPagamentoRepository formaPagamentoRepository)
        {
            _formaPagamentoRepository = formaPagamentoRepository;
        }

        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            // Any non-null result passes. A null FormaPagamento on the payment throws before the
            // lookup runs.
            return _formaPagamentoRepository.ObterPorId(pagamento.FormaPagamento.FormaPagamentoId) != null;
        }
    }
}
