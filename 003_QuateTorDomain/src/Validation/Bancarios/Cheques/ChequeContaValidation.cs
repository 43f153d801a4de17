/*
 * Builds the DomainValidation validator for a cheque account by registering three rules, for the
 * agency code, the bank code and the account code. Each rule pairs a specification with the
 * message reported when that specification fails, under the key given to Add.
 */
namespace QuateTor.Domain.Validation.Bancarios.Cheques
{
    using DomainValidation.Validation;
    using Entities.Bancarios;
    using Specification.Bancarios.Cheques;

    public class ChequeContaValidation : Validator<ChequeConta>
    {
        public ChequeContaValidation()
        {
            var chequeContaDeveConterAgenciaCodigoSpec = new ChequeContaDeveConterAgenciaCodigoSpecification();
            var chequeContaDeveConterBancoCodigoSpec = new ChequeContaDeveConterBancoCodigoSpecification();
            var chequeContaDeveConterContaCodigoSpec = new ChequeContaDeveConterContaCodigoSpecification();

            Add("agenciaCodigo", new Rule<ChequeConta>(chequeContaDeveConterAgenciaCodigoSpec, "Código da Agência inválido!"));
            Add("bancoCodigo", new Rule<ChequeConta>(chequeContaDeveConterBancoCodigoSpec, "Código do Banco inválido!"));
            Add("contaCodigo", new Rule<ChequeConta>(chequeContaDeveConterContaCodigoSpec, "Código da Conta inválido!"));
        }
    }
}
