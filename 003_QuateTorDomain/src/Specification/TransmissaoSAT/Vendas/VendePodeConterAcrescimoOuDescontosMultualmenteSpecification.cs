/*
 * Specification handing the whole Venda to
 * VendaAcresimoDescontoMutuamenteValidation.AcrescimoDescontoMutuamenteValidar. Whether acrescimo
 * and desconto may coexist is decided entirely by that validator.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.TransmissaoSAT.Vendas;

namespace QuateTor.Domain.Specification.TransmissaoSAT.Vendas
{
    public class VendePodeConterAcrescimoOuDescontosMultualmenteSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            return VendaAcresimoDescontoMutuamenteValidation.AcrescimoDescontoMutuamenteValidar(venda);
        }
    }
}
