/*
 * Registers the checks for a supply entry: the payment form must be cash, per the message, and an
 * open register must exist, which the specification checks through the injected repository.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.FluxosCaixa.Suprimento;

namespace QuateTor.Domain.Validation.FluxosCaixa.Suprimento
{
    public class SuprimentoAptoParaInclusaoValidation : Validator<FluxoCaixa>
    {
        /// <summary>
        /// Kept only to hand to the open-register specification, so it is set before that
        /// specification is built.
        /// </summary>
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public SuprimentoAptoParaInclusaoValidation(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;

            var fluxoCaixaFormaPagamentoValido = new SuprimentoDevePossuirFormaPagamentoValidoSpecification();
            Add("formaPagamentoValido", new Rule<FluxoCaixa>(fluxoCaixaFormaPagamentoValido, "Para Suprimento, a forma da pagamento tem que ser Dinheiro!"));

            var devePossuirCaixaAberto = new SuprimentoDevePossuirCaixaAbertoSpecification(_fluxoCaixaRepository);
            Add("cauxaAberto", new Rule<FluxoCaixa>(devePossuirCaixaAberto, "Não Existe Caixa Aberto!"));
        }
    }
}
