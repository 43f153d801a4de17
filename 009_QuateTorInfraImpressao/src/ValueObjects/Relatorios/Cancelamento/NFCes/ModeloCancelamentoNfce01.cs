/*
 * Prints a cancelled NFC-e on an IImpressora: the receipt text, the QR code taken from the note's
 * XML, a promotional footer and a partial cut, then, if asked, opens the cash drawer. The text
 * comes from ObterDadosParaImpressao, which lays out emitter, totals, payments, consultation key,
 * consumer, numbering and both protocols. ObterDadosDoConsumidor supplies the consumer line. The
 * layout is the same as in the A4 PDF model.
 */
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.ValueObjects.Geral;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.NFCes
{
    using Venda = QuateTor.Domain.Entities.Vendas.Venda;
    public class ModeloCancelamentoNfce01
    {
        /// <summary>
        /// Failures while printing the text, QR code or cut reach the caller; only the drawer step
        /// is guarded.
        /// </summary>
        public static void Imprimir(IImpressora impressora,
            Venda venda,
            NotaFiscalSaidaNfceModel notaFiscalSaidaNfce,
            IEnumerable<FormaPagamento> formasPagamento,
            string nomeOperador,
            NfceConsultaQrCode nfceConsultaQrCode,
            bool abrirGaveta = false)
        {
            impressora.ImprimirTexto(ObterDadosParaImpressao(venda, notaFiscalSaidaNfce, formasPagamento, nomeOperador,
                nfceConsultaQrCode));
                
            impressora.ImprimirQrCode(notaFiscalSaidaNfce.ObterQrCodeDosXmlNfce());
            impressora.ImprimirTexto(ImpressaoFormatacao.ObterPropaganda("Zenroren", "0800-0000000"));
            impressora.CortarPapelParcial(5);
            // The drawer opens after the cut, and any exception from it is swallowed, so a drawer
            // failure does not show up as a failed print once the receipt is out.
            try
            {
                if (abrirGaveta)
                {
                    impressora.AbrirGaveta();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns the full receipt text that Imprimir sends in one ImprimirTexto call.
        /// </summary>
        private static StringBuilder ObterDadosParaImpressao(Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfce,
            IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, NfceConsultaQrCode nfceConsultaQrCode)
        {
            var imprimir = new StringBuilder();
            var endereco =
                $"{venda.Emitente.Endereco.Logradouro}, {venda.Emitente.Endereco.Numero} {venda.Emitente.Endereco.Complemento}  {venda.Emitente.Endereco.Bairro} {venda.Emitente.Endereco.Municipio} {venda.Empresa.Endereco.Uf.ToString()}";

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(
                $"CNPJ:{venda.Emitente.Cnpj.CpfCnpjFormatacao()} {venda.Emitente.RazaoSocial}"));

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(endereco));
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto("Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica"));

            if (venda.ValorAcrescimo > 0)
            {
                imprimir.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Acréscimo",
                        venda.ValorAcrescimo.ToString("N2")));
            }

            // The discount line appears only when the sum is positive, and it is printed negated:
            // a sum of 5 prints as -5.00 in N2 format, with current-culture separators.
            if (venda.ObterSomaDoDescontoRatiadoDoItemDosItens() > 0)
            {
                imprimir.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Desconto",
                        (venda.ObterSomaDoDescontoRatiadoDoItemDosItens() * -1).ToString("N2")));
            }

            imprimir.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Valor a Pagar R$",
                    venda.ObterSomaDoValorItem().ToString("N2")));

            imprimir.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("FORMA DE PAGAMENTO",
                "VALOR PAGO"));

            var valorTroco = 0m;
            // A payment whose FormaPagamentoId has no entry in formasPagamento makes
            // FirstOrDefault return null and the Descricao read throw. Change is summed over all
            // payments and printed only when the total is positive.
            foreach (var pgto in venda.Pagamentos)
            {
                imprimir.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == pgto.FormaPagamento.FormaPagamentoId)
                            .Descricao, pgto.ValorPago.ToString("N2")));
                valorTroco += pgto.ValorTroco;
            }

            if (valorTroco > 0)
                imprimir.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TROCO R$",
                    valorTroco.ToString("N2")));

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("Consulte pela chave de acesso em"));
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(nfceConsultaQrCode.EnderecoConsulta));
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(notaFiscalSaidaNfce.ChaveNfce)));

            imprimir.AppendLine(
                ObterDadosDoConsumidor(venda, notaFiscalSaidaNfce.NotaFiscalSaida.PresencialComprador).ToString());
            // The number is padded to 9 digits and the series to 3: number 123 with series 1
            // prints 000000123 and 001.
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    $"NFC-e nº {notaFiscalSaidaNfce.NotaFiscalSaida.Numero.ToString().PadLeft(9, '0')} Série {notaFiscalSaidaNfce.NotaFiscalSaida.Serie.PadLeft(3, '0')} {notaFiscalSaidaNfce.DataHoraRecebimentoSefaz.ToString("dd/MM/yyyy HH:mm:ss")}"));

            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    $"Protocolo de Autorização: {notaFiscalSaidaNfce.NumeroProtocolo}"));
            // The warning is added only in Homologacao, and it prints the uppercased enum name,
            // HOMOLOGACAO.
            if (notaFiscalSaidaNfce.Ambiente ==
                NotaFiscalSaidaNfceAmbienteModel.Homologacao)
            {
                imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(
                    $"EMITIDA EM AMBIENTE DE {notaFiscalSaidaNfce.Ambiente.ToString().ToUpper()} - SEM VALOR FISCAL"));
            }
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("NFC-e Cancelada"));
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"Protocolo de Cancelamento:{notaFiscalSaidaNfce.CancelamentoNumeroProtocolo}-{notaFiscalSaidaNfce.DataHoraRecebimentoCancelamentoSefaz.ToString("dd/MM/yyyy HH:mm:ss")} "));

            return imprimir;
        }

        /// <summary>
        /// Without both CNPJ and CPF it returns CONSUMIDOR NÃO IDENTIFICADO early, so no address
        /// follows even for home delivery. Otherwise CNPJ is preferred over CPF. The address is
        /// appended only for Nfce_Entrega_Domicilio, without a line break.
        /// </summary>
        private static StringBuilder ObterDadosDoConsumidor(Venda venda,
            NotaFiscalSaidaPresencialCompradorModel presencialCompradorModel)
        {
            var imprimir = new StringBuilder();

            if (string.IsNullOrEmpty(venda.Destinatario.Cnpj) && string.IsNullOrEmpty(venda.Destinatario.Cpf))
            {
                imprimir.Append(ImpressaoFormatacao.CentrarlizaTexto("CONSUMIDOR NÃO IDENTIFICADO"));
                return imprimir;
            }

            imprimir.Append(ImpressaoFormatacao.CentrarlizaTexto(
                $"CONSUMIDOR - {(string.IsNullOrEmpty(venda.Destinatario.Cnpj) ? "CPF: " + venda.Destinatario.Cpf : "CNPJ: " + venda.Destinatario.Cnpj)} - Nome: {venda.Destinatario.Nome}"));

            if (presencialCompradorModel ==
                NotaFiscalSaidaPresencialCompradorModel.Nfce_Entrega_Domicilio)
            {
                imprimir.Append(
                    $"Endereço: {venda.Destinatario.Endereco.Logradouro} {venda.Destinatario.Endereco.Numero} {venda.Destinatario.Endereco.Bairro} {venda.Destinatario.Endereco.Municipio}");
            }
            return imprimir;
        }
    }
}
