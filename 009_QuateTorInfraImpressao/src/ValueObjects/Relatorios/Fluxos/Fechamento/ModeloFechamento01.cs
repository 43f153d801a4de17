/*
 * Prints a cash-register closing report as five text blocks, sent to the printer in a fixed order:
 * header, cash movements, sales payments, cancelled payments and totals per payment method,
 * followed by a partial paper cut. Each block is built by its own public method that returns a
 * StringBuilder, so the pieces can also be produced without a printer. The header takes the PDV id
 * from the last cash movement, while the dates, sale count, company and operator come in as
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.ValueObjects.FluxoCaixa;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Fechamento
{
    public class ModeloFechamento01
    {
        public static void Imprimir(IImpressora impressora, IEnumerable<FechamentoRetorno> fechamentos,
            IEnumerable<FluxoCaixa> fluxos, IEnumerable<Pagamento> pagamentos,IEnumerable<Pagamento> pagamentosCancelados, DateTime dataHoraAbertura,
                DateTime dataHoraFechamento, int numeroVendas,string empresaRazaoSocial,string nomeOperador)
        {
            // fluxos must hold at least one item, since the PDV id for the header is read from the
            // last one.
            var fluxo = fluxos.LastOrDefault();
            impressora.ImprimirTexto(ObterDadosDeParaTopo(nomeOperador, fluxo.Pdv.PdvId, dataHoraAbertura, dataHoraFechamento, numeroVendas,empresaRazaoSocial));
            impressora.ImprimirTexto(ObterDadosDeFluxos(fluxos));
            impressora.ImprimirTexto(ObterDadosDePagamentos(pagamentos));
            impressora.ImprimirTexto(ObterDadosDePagamentosCancelados(pagamentosCancelados));
            impressora.ImprimirTexto(ObterDadosDeFechamentos(fechamentos));

            impressora.CortarPapelParcial(5);
        }

        /// <summary>
        /// The PDV id here is padded to two digits (7 prints as 07) and the times drop seconds; the
        /// sale count is padded to three, so 12 prints as 012.
        /// </summary>
        public static StringBuilder ObterDadosDeParaTopo(string nomeOperador,int pdvId, DateTime dataHoraAbertura, DateTime dataHoraFechamento,int numeroVendas, string empresaRazaoSocial)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("RELATÓRIO DE FECHAMENTO CAIXA"));
            sb.AppendLine("");
            sb.AppendLine(empresaRazaoSocial);
            sb.AppendLine(String.Format("PDV: {0} - OPERADOR: {1}", pdvId.ToString("00"), nomeOperador));
            sb.AppendLine(String.Format("ABERTURA..: {0}",dataHoraAbertura.ToString("dd/MM/yyyy HH:mm")));
            sb.AppendLine(String.Format("FECHAMENTO: {0}", dataHoraFechamento.ToString("dd/MM/yyyy HH:mm")));
            sb.AppendLine(String.Format("No VENDAS: {0}", numeroVendas.ToString("000")));
            return sb;
        }

        public static StringBuilder ObterDadosDeFluxos(IEnumerable<FluxoCaixa> fluxos)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.EscreveTracoComTextoCentralizado("Fluxos"));

            // Each movement line shows its type and payment method; a Sangria amount is negated
            // before formatting, so a Sangria of 50 prints as -50 with two decimals while other
            // types keep their sign.
            foreach (var item in fluxos)
            {
                sb.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        String.Format("{0}  {1}", item.TipoFluxoCaixa, item.FormaPagamento.Descricao), ((item.TipoFluxoCaixa == QuateTor.Domain.Enums.EnumTipoFluxoCaixa.Sangria ? -1 : 1)*item.Valor).ToString("N2")));
            }
            return sb;
        }

        public static StringBuilder ObterDadosDePagamentos(IEnumerable<Pagamento> pagamentos)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.EscreveTracoComTextoCentralizado("Vendas"));
            foreach (var pagamento in pagamentos)
            {
                sb.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        pagamento.FormaPagamento.Descricao, pagamento.ValorPago.ToString("N2")));
            }
            // The total is the sum of ValorPago over the same sequence, so it matches the lines
            // above it; an empty sequence prints only the heading and a total of zero.
            sb.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    "TOTAL VENDAS", pagamentos.ToList().Sum(x=>x.ValorPago).ToString("N2")));
            return sb;
        }

        public static StringBuilder ObterDadosDePagamentosCancelados(IEnumerable<Pagamento> pagamentos)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.EscreveTracoComTextoCentralizado("Vendas Canceladas"));
            foreach (var pagamento in pagamentos)
            {
                sb.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        pagamento.FormaPagamento.Descricao, pagamento.ValorPago.ToString("N2")));
            }
            // Same layout as the sales block, with its own heading and total label; no sign change
            // is applied to cancelled amounts.
            sb.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    "TOTAL VENDAS CANCELADAS", pagamentos.ToList().Sum(x => x.ValorPago).ToString("N2")));
            return sb;
        }

        /// <summary>
        /// Unlike the two payment blocks, this one adds no grand total; it prints one line per
        /// closing entry in the order given.
        /// </summary>
        public static StringBuilder ObterDadosDeFechamentos(IEnumerable<FechamentoRetorno> fechamentos)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.EscreveTracoComTextoCentralizado("Totais"));
            foreach (var fechamento in fechamentos)
            {
                sb.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        fechamento.FormaPagamento.Descricao, fechamento.ValorTotal.ToString("N2")));
            }

            return sb;
        }
    }
}
