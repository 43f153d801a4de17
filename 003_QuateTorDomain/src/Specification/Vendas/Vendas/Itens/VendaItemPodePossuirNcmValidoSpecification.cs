/*
 * Makes the NCM code optional only under SAT transmission: there a blank code passes, and in every
 * other case the code must pass NcmValidation.NcmValidar.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemPodePossuirNcmValidoSpecification : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem vendaItem)
        {
            // A code of only whitespace counts as blank here; item.Ncm itself must not be null,
            // since Codigo is read from it.
            if (vendaItem.Venda.Empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT && string.IsNullOrWhiteSpace(vendaItem.Ncm.Codigo)) return true;
            return NcmValidation.NcmValidar(vendaItem.Ncm.Codigo);
        }
    }
}
