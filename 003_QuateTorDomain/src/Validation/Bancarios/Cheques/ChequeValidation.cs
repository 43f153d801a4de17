/*
 * Registers two cheque rules with DomainValidation, one for the cheque's value and one for its
 * date. Each rule pairs a specification with the Portuguese message reported when that
 * specification is not satisfied, under the key given to Add.
 */
namespace QuateTor.Domain.Validation.Bancarios.Cheques
{
    using DomainValidation.Validation;
    using Entities.Bancarios;
    using Specification.Bancarios.Cheques;

    public class ChequeValidation : Validator<Cheque>
    {
        public ChequeValidation()
        {
            var chequeDeveConterValorMaiorIgualZeroSpec = new ChequeDeveConterValorMaiorIgualZeroSpecification();
            var chqueDeveConterDataMaiorIgualDataAtualSpec = new ChqueDeveConterDataMaiorIgualDataAtualSpecification();


            Add("valorMaiorQueZero", new Rule<Cheque>(chequeDeveConterValorMaiorIgualZeroSpec, "O Valor do cheque deve ser maior que 0 (zero)!"));
            Add("dataMaiorIgualDataAtual", new Rule<Cheque>(chqueDeveConterDataMaiorIgualDataAtualSpec, "A Data do cheque não pode ser menor que a data atual!"));
        }
    }
}
