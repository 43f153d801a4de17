/*
 * Assembles the rules a sale item must meet: a valid CFOP, quantity, calculation rule, item value
 * and unit price. Each specification is built without arguments. Each is registered under a key
 * with the message reported when it fails.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Vendas.Itens;

namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class VendaItemValidation : Validator<VendaItem>
    {
        public VendaItemValidation()
        {
            var cfopSpec = new VendaItemDevePossuirCfopValidoSpeficacation();
            var quandidadeSpec = new VendaItemDevePossuirQuantidadeValidoSpeficacation();
            var regraCalculoSpec = new VendaItemDevePossuirRegraCalculoValidoSpeficacation();
            var valorItemSpec = new VendaItemDevePossuirValorItemValidoSpeficacation();
            var valorUnitarioSpec = new VendaItemDevePossuirValorUnitarioValidoSpeficacation();

            // Each message names the field it guards, so a failed item shows which value needs
            // correcting.
            Add("cfopValidationValido", new Rule<VendaItem>(cfopSpec, "CFOP inválido!"));
            Add("quandidadeValido", new Rule<VendaItem>(quandidadeSpec, "Quandidade inválido!"));
            Add("regraCalculoValido", new Rule<VendaItem>(regraCalculoSpec, "Regra Calculo inválido!"));
            Add("valorItem", new Rule<VendaItem>(valorItemSpec, "Valor Item inválido!"));
            Add("valorUnitario", new Rule<VendaItem>(valorUnitarioSpec, "Valor Unitário inválido!"));
        }
    }
}
