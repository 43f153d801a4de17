/*
 * Totals a cash-register closing for each payment method. A positive closing id loads the cash
 * movements and payments already tied to that closing, and any other id loads those not yet used
 * in a closing. Every active payment method, in id order, then gets a FechamentoRetorno with its
 * sales, cancellations, supplies and withdrawals summed from those sets. The opening amount is
 * added to the supplies of the method with id 1 only. Rows with nothing to report are dropped,
 * except for id 1, which is always returned.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.Domain.ValueObjects.FluxoCaixa
{
    public class Fechamento
    {
        private readonly IFluxoCaixaService _fluxoCaixaService;

        private readonly IFluxoCaixaFechamentoService _fluxoCaixaFechamentoService;

        private readonly IPagamentoService _pagamentoService;

        private readonly IFormaPagamentoService _formaPagamentoService;

        public Fechamento(IFluxoCaixaService fluxoCaixaService, IFluxoCaixaFechamentoService fluxoCaixaFechamentoService, IPagamentoService pagamentoService, IFormaPagamentoService formaPagamentoService)
        {
            _fluxoCaixaService = fluxoCaixaService;
            _fluxoCaixaFechamentoService = fluxoCaixaFechamentoService;
            _pagamentoService = pagamentoService;
            _formaPagamentoService = formaPagamentoService;
        }

        /// <summary>
        /// The sets loaded below are filtered again with Where for every payment method, so each is
        /// read once per method in the loop.
        /// </summary>
        public IEnumerable<FechamentoRetorno> ObterValoresParaFechamento(long fechamentoId)
        {
            decimal valorAbertura = 0;

            var retorno = new List<FechamentoRetorno>();

            IEnumerable<Domain.Entities.FluxosCaixa.FluxoCaixa> fluxoCaixas;
            IEnumerable<Pagamento> financeiroFinalisadosEFuturos;
            IEnumerable<Pagamento> financeiroCancelados;

            // Zero or a negative id means a closing still being prepared, so the unassigned
            // movements are read instead.
            if (fechamentoId > 0)
            {
                fluxoCaixas = _fluxoCaixaService.ObterPorFechamentoId(fechamentoId);
                financeiroFinalisadosEFuturos = _pagamentoService.ObterPorFechamentoId(fechamentoId).Where(x => x.Status == EnumPagamentoStatus.Finalizado);
                financeiroCancelados = _pagamentoService.ObterPorFechamentoId(fechamentoId).Where(x => x.Status == EnumPagamentoStatus.Cancelado);
            }
            else
            {
                // The payments in this branch come already split into regular and cancelled sets,
                // so no status filter is applied here.
                fluxoCaixas = _fluxoCaixaService.ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamentoETipoFluxoCaixa();
                financeiroFinalisadosEFuturos = _pagamentoService.ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento();
                financeiroCancelados = _pagamentoService.ObterPagamentoCanceladoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento();
            }

            var formasPagamento = _formaPagamentoService.ObterTodos(false).OrderBy(x => x.FormaPagamentoId);

            // Only the first opening entry counts. Opening entries never match the supply or
            // withdrawal filters below.
            var fluxoCaixaAbertura = fluxoCaixas.FirstOrDefault(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Abertura);

            if (fluxoCaixaAbertura != null) 
            {
                valorAbertura = fluxoCaixaAbertura.Valor;
            }

            foreach (var fp in formasPagamento)
            {
                var fechamentoRetorno = new FechamentoRetorno();

                fechamentoRetorno.FormaPagamento = fp;

                // Only payments with status Finalizado are loaded into this set when a closing id
                // is given.
                fechamentoRetorno.ValorVenda = financeiroFinalisadosEFuturos.Where(x => x.FormaPagamento.FormaPagamentoId == fp.FormaPagamentoId).Sum(x => x.ValorPago);
                //Pegar tambem os financeiros cancelados
                fechamentoRetorno.ValorCancelado = financeiroCancelados.Where(x => x.FormaPagamento.FormaPagamentoId == fp.FormaPagamentoId).Sum(x => x.ValorPago);

                // With an opening of 100 and supplies of 50 for id 1, the result is 150. Other
                // methods get their supplies only.
                fechamentoRetorno.ValorSuprimento = (fp.FormaPagamentoId == 1 ? valorAbertura : 0) + fluxoCaixas.Where(x => x.FormaPagamento.FormaPagamentoId == fp.FormaPagamentoId && x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Suprimento).Sum(x => x.Valor);

                fechamentoRetorno.ValorSangria = fluxoCaixas.Where(x => x.FormaPagamento.FormaPagamentoId == fp.FormaPagamentoId && x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Sangria).Sum(x => x.Valor);

                // Cancelled amounts are reported but not subtracted. With sales 300, supplies 150
                // and withdrawals 80, the total is 370.
                fechamentoRetorno.ValorTotal = fechamentoRetorno.ValorVenda + fechamentoRetorno.ValorSuprimento - fechamentoRetorno.ValorSangria;

                // A row with every value at zero or below is omitted, unless its method id is 1.
                if (fechamentoRetorno.ValorVenda > 0 || fechamentoRetorno.ValorCancelado > 0 || fechamentoRetorno.ValorSuprimento > 0 || fechamentoRetorno.ValorSangria > 0 || fp.FormaPagamentoId == 1) 
                {
                    retorno.Add(fechamentoRetorno);
                }
            }

            return retorno;
        }
    }
}
