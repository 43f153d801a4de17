/*
 * Builds an NFC-e consumer receipt as an A4 PDF and opens it. GerarPDF creates a year/month folder
 * under the given base path and writes the whole receipt text from ObterDadosParaImpressao as one
 * Courier 8 paragraph. It then adds a 200x200 QR code read from the note's XML, closes the
 * document and launches the file. ObterDadosParaImpressao lays the text out in print order: issuer
 * header, optional item lines, totals, payments and change, access-key lookup, the consumer block
 * from ObterDadosDoConsumidor, note number, protocol, and a warning for the test environment.
 */
namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.NFCes.A4
{
    using QuateTor.Domain.Entities.FluxosCaixa;
    using QuateTor.Domain.Entities.Nfces;
    using QuateTor.Domain.Entities.Vendas;
    using QuateTor.Domain.ValueObjects.Geral;
    using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using iTextSharp.text.pdf.qrcode;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class ModeloVendaNfceA4_01
    {
        public static void GerarPDF(Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfce, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, NfceConsultaQrCode nfceConsultaQrCode, bool impressaoEcologica, string caminhoPDF)
        {
            var doc = new Document();

            // The folder is caminhoPDF\Relatorios\NFCE\<year>\<month>, with a two-digit month such
            // as "03". Both come from the clock when the PDF is generated, not from the sale.
            string rootPath = Path.Combine(caminhoPDF, @"Relatorios", "NFCE", System.DateTime.Now.ToString("yyyy"), System.DateTime.Now.ToString("MM"));
            // CreateDirectory also creates any missing parent folders, so one call covers the
            // whole chain.
            if (!Directory.Exists(rootPath))
            {
                Directory.CreateDirectory(rootPath);
            }

            // The file is named after the access key, so generating the same note again overwrites
            // its earlier PDF, because FileMode.Create truncates.
            var newFilePath = Path.Combine(rootPath, notaFiscalSaidaNfce.ChaveNfce + ".PDF");

            // The writer has to be bound to the document before Open, and it writes into this
            // FileStream.
            PdfWriter pwriter = PdfWriter.GetInstance(doc, new FileStream(newFilePath, FileMode.Create));
            doc.Open();

            Font font = new Font();
            font.SetFamily("COURIER");
            font.Size = 8;

            // All text goes into a single paragraph, with line breaks coming from the AppendLine
            // calls. The monospaced font keeps the padded columns aligned.
            Paragraph p = new Paragraph(ObterDadosParaImpressao(venda, notaFiscalSaidaNfce, formasPagamento, nomeOperador, nfceConsultaQrCode, impressaoEcologica).ToString(), font);
            doc.Add(p);

            // The UTF-8 hint sets the character set used to encode the QR payload.
            Dictionary<EncodeHintType, object> encodeHints = new Dictionary<EncodeHintType, object>();
            encodeHints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            // The QR payload comes from the note's XML. It is added after the paragraph, so it
            // appears below the text.
            Image img = new BarcodeQRCode(notaFiscalSaidaNfce.ObterQrCodeDosXmlNfce(), 200, 200, encodeHints).GetImage();
            doc.Add(img);

            // Closing before Process.Start means the document is finished and flushed before the
            // file is handed to a viewer.
            doc.Close();
            pwriter.Dispose();

            Process.Start(newFilePath);
        }

        /// <summary>
        /// Returns newline-separated receipt lines. Amounts use N2, so their separators follow the
        /// current culture.
        /// </summary>
        public static StringBuilder ObterDadosParaImpressao(Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfce, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, NfceConsultaQrCode nfceConsultaQrCode, bool impressaoEcologica)
        {
            var sb = new StringBuilder();
            var endereco = $"{venda.Emitente.Endereco.Logradouro}, {venda.Emitente.Endereco.Numero} {venda.Emitente.Endereco.Complemento}  {venda.Emitente.Endereco.Bairro} {venda.Emitente.Endereco.Municipio} {venda.Empresa.Endereco.Uf.ToString()}";

            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"CNPJ:{TextoFormatacao.CpfCnpjFormatacao(venda.Emitente.Cnpj)} {venda.Emitente.RazaoSocial}"));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(endereco));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica"));

            // Eco mode drops only the per-item block; the header, totals, payments and footer are
            // still printed.
            if (!impressaoEcologica)
            {
                sb.AppendLine("# | COD | DESC | QTD | UN | VL UN R$ |                VL ITEM R$");

                int counter = 0;
                foreach (var item in venda.Itens)
                {
                    counter++;
                    // The counter is padded to three digits and the code to fourteen. For example,
                    // the third item with code "123" prints "003 00000000000123" followed by its
                    // description. Codes already 14 characters or longer are left as they are.
                    sb.AppendLine($"{counter.ToString("000")} {item.Produto.Codigo.PadLeft(14, '0')} {item.Produto.Descricao}");
                    // Shows quantity with four decimals, unit and "X" unit price on the left, with
                    // the gross value right-aligned.
                    sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita($"{item.Quantidade.ToString("N4")} {item.UnidadeMedida} X {item.ValorUnitario.ToString("N2")} {string.Empty}", item.ValorBruto.ToString("N2")));

                    if (item.ValorAcrescimoRatiado > 0)
                    {
                        sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de acréscimo sobre o subtotal", item.ValorAcrescimoRatiado.ToString("N2")));
                    }

                    if (item.ValorDesconto > 0)
                    {
                        // Discounts are negated for display, so a discount of 5 prints as -5.00 in
                        // the current culture's format.
                        sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("desconto sobre o item", (item.ValorDesconto * -1).ToString("N2")));
                    }

                    if (item.ValorDescontoRatiado > 0)
                    {
                        sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de desconto sobre o subtotal", (item.ValorDescontoRatiado * -1).ToString("N2")));
                    }
                }
            }

            if (venda.ValorAcrescimo > 0)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Acréscimo", venda.ValorAcrescimo.ToString("N2")));
            }

            // A sale-level discount line appears only when the sum of item discounts is positive.
            if (venda.ObterSomaDosDescontosDosItens() > 0)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Desconto", (venda.ObterSomaDosDescontosDosItens() * -1).ToString("N2")));
            }

            // The amount to pay is taken from ObterSomaDoValorItem; the acréscimo and desconto
            // lines above are not summed here.
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Valor a Pagar R$", venda.ObterSomaDoValorItem().ToString("N2")));

            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("FORMA DE PAGAMENTO", "VALOR PAGO"));

            // Change is accumulated across all payments and printed once. For example, payments
            // with change 0 and 3.50 print a single TROCO R$ 3.50 line.
            var troco = 0M;
            foreach (var pgto in venda.Pagamentos)
            {
                // Each payment's description is found by matching its FormaPagamentoId in
                // formasPagamento.
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == pgto.FormaPagamento.FormaPagamentoId).Descricao, pgto.ValorPago.ToString("N2")));
                troco += pgto.ValorTroco;
            }

            if (troco > 0)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TROCO R$", troco.ToString("N2")));
            }

            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"Consulte pela chave de acesso em"));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(nfceConsultaQrCode.EnderecoConsulta));
            // The access key is printed through ChaveEspacamento, which produces its spaced form.
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(notaFiscalSaidaNfce.ChaveNfce)));
            sb.AppendLine(ModeloVendaNfceA4_01.ObterDadosDoConsumidor(venda, notaFiscalSaidaNfce.NotaFiscalSaida.PresencialComprador).ToString());
            // The number is padded to nine digits and the series to three, so number 42 with
            // series "1" prints "000000042" and "001". The timestamp is DataHoraRecebimentoSefaz.
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("NFC-e nº {0} Série {1} {2}", notaFiscalSaidaNfce.NotaFiscalSaida.Numero.ToString().PadLeft(9, '0'), notaFiscalSaidaNfce.NotaFiscalSaida.Serie.PadLeft(3, '0'), notaFiscalSaidaNfce.DataHoraRecebimentoSefaz.ToString("dd/MM/yyyy HH:mm:ss"))));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("Protocolo de Autorização: {0}", notaFiscalSaidaNfce.NumeroProtocolo)));

            // Only Homologacao adds the warning. Its text is the enum name in upper case, giving
            // "HOMOLOGACAO".
            if (notaFiscalSaidaNfce.Ambiente == NotaFiscalSaidaNfceAmbienteModel.Homologacao)
            {
                sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("EMITIDA EM AMBIENTE DE {0} - SEM VALOR FISCAL", notaFiscalSaidaNfce.Ambiente.ToString().ToUpper())));
            }

            return sb;
        }

        /// <summary>
        /// Returns the consumer block without a trailing newline; the caller's AppendLine ends it.
        /// </summary>
        private static StringBuilder ObterDadosDoConsumidor(Venda venda, NotaFiscalSaidaPresencialCompradorModel presencialCompradorModel)
        {
            var sb = new StringBuilder();
            // When the buyer has neither CNPJ nor CPF, only the unidentified-consumer line is
            // written and the method returns before name and address.
            if (string.IsNullOrEmpty(venda.Destinatario.Cnpj) && string.IsNullOrEmpty(venda.Destinatario.Cpf))
            {
                sb.Append(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CONSUMIDOR NÃO IDENTIFICADO")));
                return sb;
            }

            // CNPJ takes precedence when both are filled; the CPF is shown only when the CNPJ is
            // empty.
            sb.Append(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CONSUMIDOR - {0} - Nome: {1}", string.IsNullOrEmpty(venda.Destinatario.Cnpj) ? $"CPF: {venda.Destinatario.Cpf}" : $"CNPJ: {venda.Destinatario.Cnpj}", venda.Destinatario.Nome)));

            // The address is added only for internet non-presential operations. It is appended
            // right after the centered text with no break, so it continues on the same line.
            if (presencialCompradorModel == NotaFiscalSaidaPresencialCompradorModel.OperacaoNaoPresencialInternet)
            {
                sb.Append(string.Format("Endereço: {0} {1} {2} {3}", venda.Destinatario.Endereco.Logradouro, venda.Destinatario.Endereco.Numero, venda.Destinatario.Endereco.Bairro, venda.Destinatario.Endereco.Municipio));
            }

            return sb;
        }
    }
}
