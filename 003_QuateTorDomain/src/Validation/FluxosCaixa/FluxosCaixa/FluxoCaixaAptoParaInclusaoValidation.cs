/*
 * Defines the general rules a FluxoCaixa entry is checked against before inclusion: date and time,
 * payment form, operator, flow type, value and observation. The payment-form and operator rules
 * receive repositories so they can check against stored records, while the other four are built
 * without arguments. The constructor only registers rules; nothing runs until the inherited
 * validation is invoked.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa;

namespace QuateTor.Domain.Validation.FluxosCaixa.FluxosCaixa
{
    public class FluxoCaixaAptoParaInclusaoValidation : Validator<FluxoCaixa>
    {
        /// <summary>
        /// Both repositories are captured in the constructor and passed on to specifications; the
        /// validator itself never queries them.
        /// </summary>
        private readonly IFormaPagamentoRepository _formaPagamentoRepository;
        private readonly IOperadorRepository _operadorRepository;

        public FluxoCaixaAptoParaInclusaoValidation(IFormaPagamentoRepository formaPagamentoRepository, IOperadorRepository operadorRepository)
        {
            _formaPagamentoRepository = formaPagamentoRepository;
            _operadorRepository = operadorRepository;

            var fluxoCaixaDataHoraValido = new FluxoCaixaDevePossuirDataHoraValidoSpecification();
            Add("dataHoraValido", new Rule<FluxoCaixa>(fluxoCaixaDataHoraValido, "Data ou hora inválido!"));

            var fluxoCaixaFormaPagamentoValido = new FluxoCaixaDevePossuirFormaPagamentoCadastradoSpecification(_formaPagamentoRepository);
            Add("formaPagamentoValido", new Rule<FluxoCaixa>(fluxoCaixaFormaPagamentoValido, "Forma Pagamento Inválida!"));

            var fluxoCaixaOperadorValido = new FluxoCaixaDevePossuirOperadorValidoSpecification(_operadorRepository);
            Add("operadorValido", new Rule<FluxoCaixa>(fluxoCaixaOperadorValido, "Operador não Cadastrado!"));

            var fluxoCaixatipoFluxoCaixaValido = new FluxoCaixaDevePossuirTipoFluxoCaixaValidoSpecification();
            Add("tipoFluxoCaixaValido", new Rule<FluxoCaixa>(fluxoCaixatipoFluxoCaixaValido, "Tipo Fluxo Caixa Inválido!"));

            var fluxoCaixaValorValido = new FluxoCaixaDevePossuirValorValidoSpecification();
            // The message names R$ 0,00 as the minimum, whereas the Sangria validator's message
            // rejects a value of zero or less.
            Add("valorValido", new Rule<FluxoCaixa>(fluxoCaixaValorValido, "Valor inválido, valor minimo R$ 0,00 !"));

            // The specification name says the observation is optional; its 100-character message
            // matches the limit ObservacaoValidation applies.
            var fluxoCaixaObeservacaoValido = new FluxoCaixaPodePossuirObservacaoValidoSpecification();
            Add("obeservacaoValido", new Rule<FluxoCaixa>(fluxoCaixaObeservacaoValido, "Observação Máximo 100 caracteres!"));
        }
    }
}
