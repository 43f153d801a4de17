/*
 * Computes how much can be withdrawn from the open cash register for payment method id 1 and for
 * id 2. It uses only cash flows and payments not yet used in a closing. Each method requires an
 * open register, sums the finished payments of its method, subtracts earlier withdrawals of that
 * method and pairs the result with the method loaded by id in a SangriaRetono. The result can be
 * zero or negative, which SangriaRetono.IsValid rejects.
 */
using System;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.Domain.ValueObjects.FluxoCaixa
{
    public class Sangria
    {
        public Sangria(IFluxoCaixaService fluxoCaixaService, IPagamentoService pagamentoService, IFormaPagamentoService formaPagamentoService)
        {
            _fluxoCaixaService = fluxoCaixaService;
            _pagamentoService = pagamentoService;
            _formaPagamentoService = formaPagamentoService;
        }

        private readonly IFluxoCaixaService _fluxoCaixaService;
        private readonly IPagamentoService _pagamentoService;
        private readonly IFormaPagamentoService _formaPagamentoService;

        /// <summary>
        /// Cash amount = opening float + finished payments and supplies with method 1 - earlier
        /// withdrawals with method 1. Example: 100 + 250 + 50 - 80 = 320.
        /// </summary>
        public SangriaRetono ObterValorParaSangriaEmDinheiro()
        {
            // This throws before any totals are read when no register is open.
            if (!_fluxoCaixaService.ExisteCaixaAberto())
            {
                throw new Exception("Não Exite Caixa Aberto !");
            }

            var fluxosCaixaNaoFechados = _fluxoCaixaService.ObterFluxoCaixaNaoUtilizadoNoFechamento();
            // An Abertura entry must be among the unclosed flows, because its Valor is read
            // directly from the FirstOrDefault result.
            var caixaAbertura = fluxosCaixaNaoFechados.FirstOrDefault(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Abertura).Valor;
            // Only payments with status Finalizado count; payments in other statuses add nothing.
            var pagamentosDinheiro = _pagamentoService.ObterPagamentoNaoUtilizadoNoFechamento().Where(x => x.FormaPagamento.FormaPagamentoId == 1 && x.Status == EnumPagamentoStatus.Finalizado).Sum(x => x.ValorPago);
            // Only supplies recorded with method 1 count toward the cash total.
            var valorEntradas = fluxosCaixaNaoFechados.Where(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Suprimento && x.FormaPagamento.FormaPagamentoId == 1).Sum(x => x.Valor);
            var valorSaidas = fluxosCaixaNaoFechados.Where(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Sangria && x.FormaPagamento.FormaPagamentoId == 1).Sum(x => x.Valor);
            var sangria = caixaAbertura + pagamentosDinheiro + valorEntradas - valorSaidas;

            return new SangriaRetono(_formaPagamentoService.ObterPorId(1), sangria);
        }

        public SangriaRetono ObterValorParaSangriaEmCheque()
        {
            if (!_fluxoCaixaService.ExisteCaixaAberto())
            {
                throw new Exception("Não Exite Caixa Aberto !");
            }

            // For id 2 there is no opening float or supply term, only finished payments minus
            // earlier withdrawals: 300 - 120 = 180.
            var fluxosCaixaNaoFechados = _fluxoCaixaService.ObterFluxoCaixaNaoUtilizadoNoFechamento();
            var pagamentosDinheiro = _pagamentoService.ObterPagamentoNaoUtilizadoNoFechamento().Where(x => x.FormaPagamento.FormaPagamentoId == 2 && x.Status == EnumPagamentoStatus.Finalizado).Sum(x => x.ValorPago);
            var valorSaidas = fluxosCaixaNaoFechados.Where(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.Sangria && x.FormaPagamento.FormaPagamentoId == 2).Sum(x => x.Valor);
            var sangria = pagamentosDinheiro - valorSaidas;

            return new SangriaRetono(_formaPagamentoService.ObterPorId(2), sangria);
        }
    }
}
