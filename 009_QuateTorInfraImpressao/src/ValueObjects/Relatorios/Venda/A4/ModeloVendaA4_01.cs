/*
 * Renders an electronic tax coupon (CFe) as a PDF extract and opens it. GerarPDF calls
 * ObterDadosParaImpressao for the whole text body and writes it as one Courier 8 paragraph. It
 * then appends a Code 128 barcode of the access key and a QR code built from the key, emission
 * fields, total, buyer document and signature. ObterDadosParaImpressao only reads the CFe and the
 * payment method list, returning the header, buyer, items, totals, payments, tax note and SAT
 * footer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Geral;
using iTextSharp.text.pdf.qrcode;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.Sats;
using Gma.QrCodeNet.Encoding;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.A4
{ 

    public class ModeloVendaA4_01
    {
        public static void GerarPDF(Cfe cfe,IEnumerable<FormaPagamento> formasPagamento,string caminhoPDF,string nomeOperador)
        {
            var doc = new Document();

            // The folder is caminhoPDF/Relatorios/CFE/year/month from the current clock, not the
            // coupon's emission date.
            var caminho = Path.Combine(caminhoPDF, "Relatorios", "CFE",DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));

            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            // The file is named after the access key, and FileMode.Create below replaces any
            // earlier PDF for the same coupon.
            var caminhoTMpPDF = Path.Combine(caminho, cfe.InfCfe.id.Chave + ".PDF");

            var writer = PdfWriter.GetInstance(doc, new FileStream(caminhoTMpPDF, FileMode.Create));
            // Abre o documento, cria novas páginas ou insere conteúdo
            doc.Open();
            // Escrever dados da tabela no documento
            var fonte = new Font();
            fonte.SetFamily("COURIER");
            fonte.Size = 8;
            var pgrafo = new Paragraph(ObterDadosParaImpressao(cfe, formasPagamento, nomeOperador).ToString(), fonte);
            doc.Add(pgrafo);

            PdfContentByte cb = writer.DirectContent;

            BaseFont estilo = BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED, false);


            // Code 128 barcode of the access key, with bars 28 points high and a module width of
            // 1.05 points.
            var barcode128 = new Barcode128
            {
                CodeType = Barcode.CODE128_UCC,
                BarHeight = 28f,
                X = 1.05f,
                Extended = false,
                Code = cfe.InfCfe.id.Chave
            };
            

            var imgCodigoBarras = barcode128.CreateImageWithBarcode(cb, null, null);
            doc.Add(imgCodigoBarras);

           
                var hints = new Dictionary<EncodeHintType, object>
                {
                    { EncodeHintType.CHARACTER_SET, "UTF-8" }
                };

                // The QR payload is pipe-separated: key, dEmi + hEmi, total, buyer document,
                // signature. Commas in the total become dots, so 12,50 under a comma-decimal
                // culture is written as 12.50; the buyer field uses CNPJ when it is non-empty and
                // falls back to CPF otherwise.
                string qrCodeString = string.Format("{0}|", cfe.InfCfe.id.Chave) +
                                      string.Format("{0}|", cfe.InfCfe.Ide.dEmi + cfe.InfCfe.Ide.hEmi) +
                                      string.Format("{0}|", cfe.InfCfe.Total.vCFe.ToString().Replace(",", ".")) +
                                        (string.Format("{0}|", string.IsNullOrEmpty(cfe.InfCfe.Dest.CNPJ)
                                            ? cfe.InfCfe.Dest.CPF
                                            : cfe.InfCfe.Dest.CNPJ)) +
                                      string.Format("{0}", cfe.InfCfe.Ide.assinaturaQRCODE);
                BarcodeQRCode qr = new BarcodeQRCode(qrCodeString, 200, 200, hints);
                var img = qr.GetImage();
                doc.Add(img);


            // Encerra o documento
            doc.Close();

            // Closing and disposing come before Process.Start so the PDF is fully written when the
            // file is passed on.
            writer.Dispose();

            Process.Start(caminhoTMpPDF);
        }

        /// <summary>
        /// Builds the extract text top to bottom through the shared ImpressaoFormatacao helpers.
        /// Emit, Dest, Det, Total, Pgto, InfAdic and Ide must all be present, as each is read
        /// directly.
        /// </summary>
        public static StringBuilder ObterDadosParaImpressao(Cfe Cfe, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.Emit.xFant));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.Emit.xNome));
            var enderecoEmpresa = string.Format("{0}, {1} {2}  {3} {4} {5}", Cfe.InfCfe.Emit.EnderEmit.xLgr, Cfe.InfCfe.Emit.EnderEmit.nro,
                Cfe.InfCfe.Emit.EnderEmit.xCpl, Cfe.InfCfe.Emit.EnderEmit.xBairro, Cfe.InfCfe.Emit.EnderEmit.xMun,
                Cfe.InfCfe.Emit.EnderEmit.CEP);
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(enderecoEmpresa));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CNPJ:{0} I.E:{1}",
                Cfe.InfCfe.Emit.CNPJ.CpfCnpjFormatacao(),
                Cfe.InfCfe.Emit.IE)));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("EXTRATO {0}", Cfe.InfCfe.Ide.nCFe)));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("CUPOM FISCAL ELETRONICO - SAT"));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            // The buyer line prefers CNPJ when it is non-empty, otherwise CPF, and formats
            // whichever was picked.
            sb.AppendLine(string.Format("CPF/CNPJ do Consumidor {0}", (!String.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ)
                ? Cfe.InfCfe.Dest.CNPJ
                : Cfe.InfCfe.Dest.CPF).CpfCnpjFormatacao()));
            if (!String.IsNullOrEmpty(Cfe.InfCfe.Dest.xNome))
                sb.AppendLine(String.Format("Razão Social/Nome: {0}", Cfe.InfCfe.Dest.xNome));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("Detalhes da Venda"));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine("# | COD | DESC | QTD | UN | VL UN R$ | (VL TR R$)* |  VL ITEM R$");
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            // countitem numbers items from 1 in loop order and is padded to three digits, so the
            // first item prints as 001.
            var countitem = 0;
            foreach (var item in Cfe.InfCfe.Det)
            {
                countitem++;
                // cProd is left-padded with zeros to 14 characters, so 123 becomes 00000000000123;
                // longer codes are left as they are.
                sb.AppendLine(string.Format("{0} {1} {2}", countitem.ToString("000"), item.Prod.cProd.PadLeft(14, '0'),
                    item.Prod.xProd));
                // The left side holds quantity with four decimals, unit and unit price, plus
                // vItem12741 in parentheses only when it is not zero; vProd is right-aligned. For
                // 2 units at 3.50 it reads 2.0000 UN X 3.50 with 7.00 on the right.
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    string.Format("{0} {1} X {2} {3}", item.Prod.qCom.ToString("N4"), item.Prod.uCom,
                        item.Prod.vUnCom.ToString("N2"),
                        item.Imposto.vItem12741 == 0 ? "" : string.Format("({0})", item.Imposto.vItem12741.ToString("N2"))),
                    item.Prod.vProd.ToString("N2")));
                // Surcharge and discount lines appear only for positive values; discounts are
                // negated so they print with a minus sign, e.g. a vDesc of 1.20 shows -1.20.
                if (item.Prod.vRatAcr > 0)
                    sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de acréscimo sobre o subtotal",
                        item.Prod.vRatAcr.ToString("N2")));
                 
                if (item.Prod.vDesc > 0)
                    sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("desconto sobre o item",
                        (item.Prod.vDesc * -1).ToString("N2")));
                if (item.Prod.vRatDesc > 0)
                    sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de desconto sobre o subtotal",
                        (item.Prod.vRatDesc * -1).ToString("N2")));
            }

            sb.AppendLine("");
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Total bruto de itens",
                Cfe.InfCfe.Total.IcmsTot.vProd.ToString("N2")));
            // Item discounts and the subtotal discount are negated for display, while the subtotal
            // surcharge vOutro keeps its sign.
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Total de desconto/acréscimo sobre item",
                (Cfe.InfCfe.Total.IcmsTot.vDesc * -1).ToString("N2")));
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Acréscimo sobre subtotal",
                Cfe.InfCfe.Total.IcmsTot.vOutro.ToString("N2")));
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Desconto sobre subtotal",
                (Cfe.InfCfe.Total.DescAcrEntr.vDescSubtot * -1).ToString("N2")));
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TOTAL R$",
                Cfe.InfCfe.Total.vCFe.ToString("N2")));
            sb.AppendLine("");
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("FORMA DE PAGAMENTO",
                "Valor Pago"));
            // Each payment's cMP is parsed as an integer and matched against FormaPagamentoId, so
            // 01 finds the method with id 1. Every cMP must be numeric and have a matching entry
            // in formasPagamento for its description to be read.
            foreach (var pgto in Cfe.InfCfe.Pgto.Mp)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == int.Parse(pgto.cMP)).Descricao,
                    pgto.vMP.ToString("N2")));
            }
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TROCO R$",
                Cfe.InfCfe.Pgto.vTroco.ToString("N2")));
            sb.AppendLine("");
            // cRegTrib is compared as text with the Simples Nacional enum's integer value, so the
            // note prints only on an exact string match.
            if(Cfe.InfCfe.Emit.cRegTrib == ((int) EnumRegimeTributario.SimplesNacional).ToString())
                sb.AppendLine("ICMS a ser recolhido conforme LC 123/2006 - Simples Nascional");
            if (Cfe.InfCfe.InfAdic.infCpl != null)
            {
                sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
                sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("OBSERVAÇÕES DO CONTRIBUINTE"));
                sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.InfAdic.infCpl));
            }
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("SAT N. {0}",Cfe.InfCfe.Ide.nserieSAT)));
            sb.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    DataHoraRetotno.ObterDataHoraRetono(Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi)
                        .ToString("dd/MM/yyyy - HH:mm:ss")));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(Cfe.InfCfe.id.Chave)));
            sb.AppendLine("");
            return sb;
        }
    }
}
