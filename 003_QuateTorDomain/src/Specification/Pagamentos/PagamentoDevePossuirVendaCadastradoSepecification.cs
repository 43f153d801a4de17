/*
 * Specification that the Venda referenced by the Pagamento is already stored, checked by looking
 * up VendaId in the repository. It passes on any non-null result and throws when Pagamento.Venda
 * is null.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirVendaCadastradoSepecification : ISpecification<Pagamento>
    {
        private readonly IVendaRepository _vendaRepository;

        public PagamentoDevePossuirVendaCadastradoSepecification(IVendaRepository vendaRepository)
        {
            _vendaRepository = vendaRepository;
        }

        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return _vendaRepository.ObterPorId(pagamento.Venda.VendaId) != null;
        }
    }
}
