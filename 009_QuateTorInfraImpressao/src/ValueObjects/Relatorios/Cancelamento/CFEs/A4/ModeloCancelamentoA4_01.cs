/*
 * Produces the PDF extract of a cancelled SAT electronic receipt and then opens it. GerarPDF
 * creates a yyyy/MM folder under the given path. It writes the original receipt's text block, its
 * access key as a Code 128 barcode and its QR code, then the cancellation text block with the
 * cancellation key barcode and QR code. The two text blocks come from the two static builders
 * below, which only format fields of the Cfe and CancelamentoSat objects into a StringBuilder.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.qrcode;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat.Sats;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.CFEs.A4
{
    public class ModeloCancelamentoA4_01
    {
        public static void GerarPDF(Cfe cfe, CancelamentoSat dadosDoCancelamento, string caminhoPDF)
        {
            var doc = new Document();

            // The folder uses the current clock, not the receipt's emission date, so a receipt
            // emitted in one month but cancelled in the next goes into the later month's folder.
            string caminhoRelatorios = Path.Combine(caminhoPDF, "Relatorios", "CFE", System.DateTime.Now.ToString("yyyy"), System.DateTime.Now.ToString("MM"));
            if (!Directory.Exists(caminhoRelatorios))
                Directory.CreateDirectory(caminhoRelatorios);

            // FileMode.Create overwrites a PDF already generated for the same key.
            string caminho = Path.Combine(caminhoRelatorios, cfe.InfCfe.id.Chave + "_canc.PDF");
            var pdfWriter = PdfWriter.GetInstance(doc, new FileStream(caminho, FileMode.Create));

            // The document must be open before any element is added, and elements appear in the
            // order of the Add calls.
            doc.Open();

            // Courier is monospaced, so every character of the preformatted text lines takes the
            // same width.
            var fonte = new Font();
            fonte.SetFamily("COURIER");
            fonte.Size = 8;

            var paragrafo = new Paragraph(ObterDadosDoCupomASerCanceladoParaImpressao(cfe).ToString(), fonte);

            doc.Add(paragrafo);

            PdfContentByte cb = pdfWriter.DirectContent;
            BaseFont bf = BaseFont.CreateFont("Courier", BaseFont.CP1252, false);

            // One Barcode128 instance serves both barcodes, and only its Code changes later, so
            // the bar height, module width and code type set here apply to both.
            Barcode128 code38 = new Barcode128();
            code38.CodeType = Barcode.CODE128_UCC;
            code38.BarHeight = 28;
            code38.X = (float)1.05;
            code38.Extended = false;

            code38.Code = cfe.InfCfe.id.Chave;
            Image imagem = code38.CreateImageWithBarcode(cb, null, null);
            doc.Add(imagem);

            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");

            // The QR payload joins five fields with pipes: the key; the emission date and time
            // concatenated; the total with commas turned into dots (12,50 becomes 12.50 under a
            // comma-decimal culture); the consumer's CNPJ, or the CPF when the CNPJ is null or
            // empty; and the QR signature.
            Image imagemQrCode = new BarcodeQRCode($"{cfe.InfCfe.id.Chave}|" +
                                                   $"{cfe.InfCfe.Ide.dEmi + cfe.InfCfe.Ide.hEmi}|" +
                                                   $"{cfe.InfCfe.Total.vCFe.ToString().Replace(",", ".")}|" +
                                                   $"{(string.IsNullOrEmpty(cfe.InfCfe.Dest.CNPJ) ? cfe.InfCfe.Dest.CPF : cfe.InfCfe.Dest.CNPJ)}|" +
                                                   $"{cfe.InfCfe.Ide.assinaturaQRCODE}", 180, 180, hints).GetImage();
            doc.Add(imagemQrCode);

            var dadosCancelamento = ObterDadosDoCupomCanceladoParaImpressao(dadosDoCancelamento).ToString();

            var paragrafoCancelado = new Paragraph(dadosCancelamento, fonte);

            doc.Add(paragrafoCancelado);

            code38.Code = dadosDoCancelamento.ChaveConsulta.Chave;
            imagem = code38.CreateImageWithBarcode(cb, null, null);
            doc.Add(imagem);

            hints = new Dictionary<EncodeHintType, object>();
            hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");

            // Uses the same five-field layout for the cancellation, with its key, timestamp, total
            // passed through TrocaCaracteresEspeciais and its signature; the consumer document
            // still comes from the original receipt.
            imagemQrCode = new BarcodeQRCode($"{dadosDoCancelamento.ChaveConsulta.Chave}|" +
                                             $"{dadosDoCancelamento.TimeStamp}|" +
                                             $"{(dadosDoCancelamento.ValorTotalCFe).TrocaCaracteresEspeciais()}|" +
                                             $"{(string.IsNullOrEmpty(cfe.InfCfe.Dest.CNPJ) ? cfe.InfCfe.Dest.CPF : cfe.InfCfe.Dest.CNPJ)}|" +
                                             $"{dadosDoCancelamento.AssinaturaQrCode}", 180, 180, hints).GetImage();
            doc.Add(imagemQrCode);
            // Closing finishes the document before the writer is disposed, and both happen before
            // Process.Start so the file handed over is complete.
            doc.Close();
            pdfWriter.Dispose();

            Process.Start(caminho);
        }

        /// <summary>
        /// Builds the emitter header, extract number, consumer document, total and SAT serial of
        /// the receipt being cancelled. The total uses N2 in the current culture, and the emission
        /// time is read from dEmi followed by hEmi.
        /// </summary>
        public static StringBuilder ObterDadosDoCupomASerCanceladoParaImpressao(Cfe Cfe)
        {
            var relatorioASerCancelado = new StringBuilder();
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"{Cfe.InfCfe.Emit.xFant}"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"{Cfe.InfCfe.Emit.xNome}"));
            string enderecoEmpresa = $"{Cfe.InfCfe.Emit.EnderEmit.xLgr}, {Cfe.InfCfe.Emit.EnderEmit.nro} {Cfe.InfCfe.Emit.EnderEmit.xBairro}  {Cfe.InfCfe.Emit.EnderEmit.xMun} {Cfe.InfCfe.Emit.EnderEmit.CEP}";
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"{enderecoEmpresa}"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"CNPJ:{Cfe.InfCfe.Emit.CNPJ.CpfCnpjFormatacao()} I.E:{Cfe.InfCfe.Emit.IE}"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.EscreverTraco);
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"EXTRATO {Cfe.InfCfe.Ide.nCFe}"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("CUPOM FISCAL ELETRONICO - SAT CANCELAMENTO"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.EscreverTraco);
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"DADOS DO CUPOM FISCAL ELETRÔNICO CANCELADO"));
            relatorioASerCancelado.AppendLine($"");

            relatorioASerCancelado.AppendLine($"CPF/CNPJ do Consumidor {(string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ) ? Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ).CpfCnpjFormatacao()}");
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TOTAL R$", Cfe.InfCfe.Total.vCFe.ToString("N2")));

            relatorioASerCancelado.AppendLine($"");
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"SAT N. {Cfe.InfCfe.Ide.nserieSAT}"));
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"{DataHoraRetotno.ObterDataHoraRetono(Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi):dd/MM/yyyy - HH:mm:ss}"));
            relatorioASerCancelado.AppendLine("");
            relatorioASerCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(Cfe.InfCfe.id.Chave)));
            relatorioASerCancelado.AppendLine("");

            return relatorioASerCancelado;
        }

        /// <summary>
        /// Builds the cancellation section: a dashed rule, a title, the SAT serial from the
        /// consultation key, and the cancellation timestamp as dd/MM/yyyy - HH:mm:ss. It ends with
        /// the key passed through ChaveEspacamento.
        /// </summary>
        public static StringBuilder ObterDadosDoCupomCanceladoParaImpressao(CancelamentoSat dadosDoCancelamento)
        {
            var relatorioCancelado = new StringBuilder();
            relatorioCancelado.AppendLine(ImpressaoFormatacao.EscreverTraco);
            relatorioCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("CUPOM FISCAL ELETRÔNICO DE CANCELAMENTO"));
            relatorioCancelado.AppendLine("");
            relatorioCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"SAT N. {dadosDoCancelamento.ChaveConsulta.NumeroSerieEquipamentoSat}"));
            relatorioCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"{DataHoraRetotno.ObterDataHoraRetono(dadosDoCancelamento.TimeStamp):dd/MM/yyyy - HH:mm:ss}"));
            relatorioCancelado.AppendLine("");
            relatorioCancelado.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(dadosDoCancelamento.ChaveConsulta.Chave)));
            relatorioCancelado.AppendLine("");

            return relatorioCancelado;
        }
    }
}
