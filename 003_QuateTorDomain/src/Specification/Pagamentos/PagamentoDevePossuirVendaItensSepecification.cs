/*
 * Specification that the payment's Venda has at least one item. An empty Itens fails, and a null
 * Itens or Venda throws.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirVendaItensSepecification : ISpecification<Pagamento>
    {
        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return pagamento.Venda.Itens.Count > 0;
        }
    }
}
