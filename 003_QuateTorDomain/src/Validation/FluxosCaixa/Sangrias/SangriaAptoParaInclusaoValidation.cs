/*
 * Combines the checks for a sangria entry: payment form, a value above zero and not above the
 * calculated value, and an open register found through the injected repository. Only the
 * open-register rule gets the repository; the others are built without arguments.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.FluxosCaixa.Sangrias;

namespace QuateTor.Domain.Validation.FluxosCaixa.Sangrias
{
    public class SangriaAptoParaInclusaoValidation : Validator<FluxoCaixa>
    {
        /// <summary>
        /// Assigned first so the open-register specification at the end can receive it.
        /// </summary>
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public SangriaAptoParaInclusaoValidation(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;

            var fluxoCaixaFormaPagamentoValido = new SangriaDevePossuirFormaPagamentoValidaSpecification();
            Add("formaPagamentoValido", new Rule<FluxoCaixa>(fluxoCaixaFormaPagamentoValido, "Forma de pagamento inválida para Sangria!"));

            var valorNaoMaiorCalculado = new SangriaDevePossuirValorMenorIgualValorCalculadoSpecification();
            Add("valorMaiorQueCalculado", new Rule<FluxoCaixa>(valorNaoMaiorCalculado, "Valor Sangria não pode ser maior que valor Calculado!"));

            // Together with the rule above, the messages bound a sangria to above zero and at most
            // the calculated value; with 150,00 calculated, 0,00 and 150,01 fail and 150,00
            // passes.
            var fluxoCaixaValorMenorIgualZero = new SangriaNaoDevePossuirValorMenorIgualAZeroSpecification();
            Add("valorMenorIgualZero", new Rule<FluxoCaixa>(fluxoCaixaValorMenorIgualZero, "Valor Sangria não pode ser menor igual a zero!"));

            var fluxoCaixaApareCaixaExiste = new SangriaDevePossuirCaixaAbertoSpecification(_fluxoCaixaRepository);
            Add("abrirCaixa", new Rule<FluxoCaixa>(fluxoCaixaApareCaixaExiste, "Não existe Caixa Aberto!"));
        }
    }
}
