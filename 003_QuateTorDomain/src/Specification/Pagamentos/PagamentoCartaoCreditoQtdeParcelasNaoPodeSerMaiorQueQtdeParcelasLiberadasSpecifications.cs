/*
 * Specification on Pagamento that caps PagamentoCartaoCliente.QuantidadeParcelas at the
 * QuantidadeParcelasLiberadas of the CartaoCliente loaded through ObterPorIdAtivo, returning true
 * early whenever the rule does not apply.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoCartaoCreditoQtdeParcelasNaoPodeSerMaiorQueQtdeParcelasLiberadasSpecifications : ISpecification<Pagamento>
    {
        private readonly ICartaoClienteRepository _cartaoClienteRepository;

        public PagamentoCartaoCreditoQtdeParcelasNaoPodeSerMaiorQueQtdeParcelasLiberadasSpecifications(ICartaoClienteRepository cartaoClienteRepository)
        {
            _cartaoClienteRepository = cartaoClienteRepository;
        }

        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            // Only FormaPagamentoId 3 is checked. Every other id passes before
            // PagamentoCartaoCliente is read, so that member may be null for them.
            if (pagamento.FormaPagamento.FormaPagamentoId != 3)
                return true;

            var cartaoCliente = _cartaoClienteRepository.ObterPorIdAtivo(pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId);

            // When the repository returns null, the payment passes rather than failing.
            if (cartaoCliente == null)
                return true;

            // Equal counts pass: 6 requested with 6 released is true, and 7 is false.
            return pagamento.PagamentoCartaoCliente.QuantidadeParcelas <= cartaoCliente.QuantidadeParcelasLiberadas;
        }
    }
}
