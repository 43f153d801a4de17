/*
 * Collects the rules a sale must pass before SAT transmission. It holds one rule, built on the
 * specification about discounts and surcharges not appearing together, with the message shown when
 * that rule fails.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.TransmissaoSAT.Vendas;

namespace QuateTor.Domain.Validation.TransmissaoSAT.Vendas
{
    public class VendaAptaParaSerTransmitidaParaSatValidation : Validator<Venda>
    {
        public VendaAptaParaSerTransmitidaParaSatValidation()
        {
            var AcrescimoDescontosMutuosSpec = new VendePodeConterAcrescimoOuDescontosMultualmenteSpecification();
            Add("acrescimoDescontosMutuos", new Rule<Venda>(AcrescimoDescontosMutuosSpec, "Não podem existir acréscimos e descontos na mesma venda, simultaneamente!"));
        }
    }
}
