/*
 * Validator run before a discount is set on a sale, with three rules: the sale must have no
 * payments yet, the discount must not exceed the sale value, and the discount must not be
 * negative.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaDefinirDescontoValidation : Validator<Venda>
    {
        public VendaDefinirDescontoValidation()
        {
            var naoDevePossuirPagamento = new VendaNaoDevePossuirPagamentosParaDefinirDescontoSpecification();
            var valorDescontoNaoPodeSerMaiorQueValorVenda = new VendaValorDeDescontoNaoDeveSerMaiorQueValorDaVendaSpecification();
            var valorDescontoNaoDeveSerNegativo = new VendaValorDeDescontoNaoPodeSerNegativoSpecification();

            Add("definirDesconto", new Rule<Venda>(naoDevePossuirPagamento, "Para aplicar desconto, não pode existir pgtos na venda!"));
            // The key mentions the value of the items, while the message and the specification
            // speak of the sale value.
            Add("valorDescontoMaiorQueValorDosItens", new Rule<Venda>(valorDescontoNaoPodeSerMaiorQueValorVenda, "O valor do desconto não pode ser maior que o valor da venda!"));
            Add("valorDescontoNaoDeveSerNegativo", new Rule<Venda>(valorDescontoNaoDeveSerNegativo, "O valor de desconto não pode ser negativo!"));
        }
    }
}
