/*
 * Writes a cancelled NFC-e to an A4 PDF with iTextSharp and then opens it. GerarPDF builds the
 * target path and adds a single Courier paragraph holding all the text from
 * ObterDadosParaImpressao. It then adds a QR code image built from the note's XML, closes the
 * document and starts the file. ObterDadosParaImpressao lays out emitter, totals, payments,
 * consultation key, consumer, numbering and both protocols, and ObterDadosDoConsumidor supplies
 * the consumer line. The text matches what ModeloCancelamentoNfce01 sends to a thermal printer.
 */
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.qrcode;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.NFCes.A4
{
    using Venda = QuateTor.Domain.Entities.Vendas.Venda;
    public class ModeloCancelamentoNfceA4_01
    {
        public static void GerarPDF(Venda venda,
            NotaFiscalSaidaNfceModel notaFiscalSaidaNfce,
            IEnumerable<FormaPagamento> formasPagamento,
            string nomeOperador,
            NfceConsultaQrCode nfceConsultaQrCode, string caminhoPDF)
        {
            Document documento = new Document();

            // Files go under caminhoPDF/Relatorios/NFCE/<four-digit year>/<two-digit month> of the
            // current clock. CreateDirectory builds any missing intermediate folders.
            string caminho = Path.Combine(caminhoPDF, @"Relatorios", "NFCE", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            // The file is named after the NFC-e key plus _canc.PDF. FileMode.Create overwrites any
            // PDF already written for the same key.
            string caminhoPDFCompleto = Path.Combine(caminho, notaFiscalSaidaNfce.ChaveNfce + "_canc.PDF");

            PdfWriter writer = PdfWriter.GetInstance(documento, new FileStream(caminhoPDFCompleto, FileMode.Create));
            documento.Open();

            // Courier is fixed-width, so lines laid out by character count keep their alignment in
            // the PDF.
            Font font_8 = new Font();
            font_8.SetFamily("COURIER");
            font_8.Size = 8;

            // paragrafo
            Paragraph paragrafo = new Paragraph(ObterDadosParaImpressao(venda, notaFiscalSaidaNfce, formasPagamento, nomeOperador,
                nfceConsultaQrCode).ToString(), font_8);

            documento.Add(paragrafo);

            // The QR content is encoded as UTF-8 and drawn at 180 by 180.
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints.Add(EncodeHintType.CHARACTER_SET,
                "UTF-8");

            Image image = new BarcodeQRCode(notaFiscalSaidaNfce.ObterQrCodeDosXmlNfce(), 180, 180, hints).GetImage();
            documento.Add(image);

            //Fechando a escrita e abrindo o documento.
            documento.Close();
            // Process.Start runs only after Close and Dispose, so the file it opens is already
            // fully written.
            writer.Dispose();
            Process.Start(caminhoPDFCompleto);
        }

        /// <summary>
        /// Returns the whole receipt as one StringBuilder, which GerarPDF turns into a single
        /// paragraph.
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

            // The discount line appears only when the sum is positive, and the sum is printed
            // negated: 5 becomes -5.00 in N2 format, with separators of the current culture.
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
            // Each payment's description is looked up by FormaPagamentoId. If no entry matches,
            // FirstOrDefault yields null and reading Descricao throws. Change is summed over all
            // payments and printed once, only when the total is above zero: change values of 0 and
            // 3.50 give a single TROCO R$ 3.50 line.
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
            // The number is left-padded to 9 digits and the series to 3: number 123 with series 1
            // prints NFC-e nº 000000123 Série 001.
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    $"NFC-e nº {notaFiscalSaidaNfce.NotaFiscalSaida.Numero.ToString().PadLeft(9, '0')} Série {notaFiscalSaidaNfce.NotaFiscalSaida.Serie.ToString().PadLeft(3, '0')} {notaFiscalSaidaNfce.DataHoraRecebimentoSefaz.ToString("dd/MM/yyyy HH:mm:ss")}"));

            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    $"Protocolo de Autorização: {notaFiscalSaidaNfce.NumeroProtocolo}"));

            // Only the Homologacao environment adds the warning line, using the uppercased enum
            // name: HOMOLOGACAO.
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
        /// Without both CNPJ and CPF it returns only CONSUMIDOR NÃO IDENTIFICADO, so no address is
        /// printed even for home delivery. Otherwise CNPJ wins over CPF. The address is added only
        /// for Nfce_Entrega_Domicilio, with Append, so no line break is inserted between the two
        /// parts.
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
