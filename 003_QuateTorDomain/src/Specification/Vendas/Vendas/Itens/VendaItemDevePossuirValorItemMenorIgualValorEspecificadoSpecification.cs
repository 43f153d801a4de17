/*
 * Caps the ValorItem of a single item at the maximum that
 * ValorMaximoVedaValidation.ObterValorMaximo returns for the company's TipoTransmissaoSefaz; an
 * item equal to the cap passes because the comparison is <=.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Vendas;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemDevePossuirValorItemMenorIgualValorEspecificadoSpecification : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem vendaItem)
        {
            return vendaItem.ValorItem <= ValorMaximoVedaValidation.ObterValorMaximo(vendaItem.Venda.Empresa.Configuracao.TipoTransmissaoSefaz);
        }
    }
}
