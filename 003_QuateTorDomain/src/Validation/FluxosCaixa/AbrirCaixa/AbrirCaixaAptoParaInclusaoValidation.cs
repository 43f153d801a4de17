/*
 * Gathers the checks run before a cash-opening FluxoCaixa entry is accepted: a payment-form rule
 * built from the entity alone, and two rules handed the injected repository so they can look at
 * stored entries for an already open register or a pending movement.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.FluxosCaixa.AbrirCaixa;

namespace QuateTor.Domain.Validation.FluxosCaixa.AbrirCaixa
{
    public class AbrirCaixaAptoParaInclusaoValidation : Validator<FluxoCaixa>
    {
        /// <summary>
        /// Kept only to pass to the specifications below; it is assigned first because they receive
        /// it when built.
        /// </summary>
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public AbrirCaixaAptoParaInclusaoValidation(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;

            var fluxoCaixaFormaPagamentoValido = new AbirCaixaDevePossuirFormaPagamentoValidoSpecification();
            Add("formaPagamentoValido", new Rule<FluxoCaixa>(fluxoCaixaFormaPagamentoValido, "Para abrir o caixa, a forma da pagamento tem que ser Dinheiro!"));

            var devePossuirCaixaAberto = new AbirCaixaNaoDevePossuirCaixaAbertoSpecification(_fluxoCaixaRepository);
            Add("caixaAberto", new Rule<FluxoCaixa>(devePossuirCaixaAberto, "Já Existe Caixa Aberto!"));

            var fluxoCaixaPendenteMovimento = new AbrirCaixaNaoDevePossuirMovimentoPendenteSpecification(_fluxoCaixaRepository);
            Add("movimentoPendente", new Rule<FluxoCaixa>(fluxoCaixaPendenteMovimento, "Existe Movimento Pendente!"));

        }
    }
}
