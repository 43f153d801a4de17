/*
 * Adds up ValorItem over the active items of a sale and lets
 * ValorMaximoVedaValidation.ValorMaximoValidar compare that total with the limit for the company's
 * TipoTransmissaoSefaz.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using System.Linq;
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Validation.Vendas.Vendas;

    public class VendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda Venda)
        {
            // Inactive items are left out of the total: an active item of 60 and an inactive item
            // of 40 give a total of 60.
            return ValorMaximoVedaValidation.ValorMaximoValidar(
                Venda.Itens.ToList().FindAll(x => x.Ativo).Sum(x => x.ValorItem),
                Venda.Empresa.Configuracao.TipoTransmissaoSefaz);
        }
    }
}
