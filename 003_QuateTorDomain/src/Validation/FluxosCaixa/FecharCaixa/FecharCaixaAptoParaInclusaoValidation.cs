/*
 * Builds the rule set for a register-closing FluxoCaixa entry: a payment-form rule that needs only
 * the entity, and an open-register rule given the injected repository so it can consult stored
 * entries.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.FluxosCaixa.FecharCaixa;

namespace QuateTor.Domain.Validation.FluxosCaixa.FecharCaixa
{
    public class FecharCaixaAptoParaInclusaoValidation : Validator<FluxoCaixa>
    {
        /// <summary>
        /// Assigned before the open-register specification is constructed, since that specification
        /// takes it as an argument.
        /// </summary>
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public FecharCaixaAptoParaInclusaoValidation(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;

            var fluxoCaixaFormaPagamentoValido = new FecharCaixaDevePossuirFormaPagamentoValidaSpecification();
            Add("formaPagamentoValido", new Rule<FluxoCaixa>(fluxoCaixaFormaPagamentoValido, "Forma de pagamento inválida para Fechar o Caixa!"));

            var devePossuirCaixaAberto = new FecharCaixaDevePossuirCaixaAbertoSpecification(_fluxoCaixaRepository);
            Add("caixaAberto", new Rule<FluxoCaixa>(devePossuirCaixaAberto, "Não Existe Caixa Aberto!"));
        }
    }
}
