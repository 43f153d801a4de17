/*
 * Prints a SAT CF-e receipt in this order: the text body built from the document, the access key
 * as Code 128 barcodes, a QR code, a credit line, a partial cut, and an optional drawer opening.
 * The text body is a StringBuilder of lines laid out by ImpressaoFormatacao at the current column
 * width. Item detail is left out in eco mode. The printer type decides how the key is split into
 * barcodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Impressao.Impressoras.Elgin;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.Sats;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda
{
    public class ModeloVenda01
    {
        public static void Imprimir(IImpressora impressora, Cfe Cfe, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, bool impressaoEcologica, bool abrirGaveta = false)
        {
            impressora.ImprimirTexto(ObterDadosParaImpressao(Cfe, formasPagamento, nomeOperador, impressaoEcologica));
            // The I7 prints the whole key in one Code 128 barcode prefixed with "{A". Other
            // printers get two barcodes split after character 22, with the "{A" prefix only for
            // the I9.
            if (impressora is ElginI7USB)
            {
                impressora.ImprimirBarCode128("{A" + Cfe.InfCfe.id.Chave);
            }
            else
            {
                impressora.ImprimirBarCode128((impressora is ElginI9USB ? "{A" : "") +Cfe.InfCfe.id.Chave.Substring(0, 22));
                impressora.ImprimirBarCode128((impressora is ElginI9USB ? "{A" : "") + Cfe.InfCfe.id.Chave.Substring(22));
            }
            // The QR payload is the key, date plus time, the total with any comma turned into a
            // dot, the CNPJ or else the CPF, and then the signature, separated by "|".
            impressora.ImprimirQrCode(string.Format("{0}|", Cfe.InfCfe.id.Chave)
                                      + string.Format("{0}|", (Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi))
                                      + string.Format("{0}|", Cfe.InfCfe.Total.vCFe.ToString().Replace(",", "."))
                                      + string.Format("{0}|", (string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ)?Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ))
                                      + string.Format("{0}", Cfe.InfCfe.Ide.assinaturaQRCODE));

            // Adds the developer credit text before the cut.
            impressora.ImprimirTexto(ImpressaoFormatacao.ObterPropaganda("Zenroren", "0800-0000000"));
           
            impressora.CortarPapelParcial(5);

            // Any exception from opening the drawer is caught and ignored, so Imprimir returns
            // normally once printing is done.
            try
            {
                if (abrirGaveta)
                    impressora.AbrirGaveta();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Builds the receipt body from top to bottom: issuer header, title, optional customer,
        /// items unless in eco mode, totals and adjustments, payments and change, tax-regime note,
        /// observations, SAT number with date, and the spaced key.
        /// </summary>
        private static StringBuilder ObterDadosParaImpressao(Cfe Cfe, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, bool impressaoEcologica)
        {
            var relatorio = new StringBuilder();
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.Emit.xNome));
            // Puts the address parts on one line, with a double space before the district; an
            // empty complement leaves extra spaces.
            var enderco = string.Format("{0}, {1} {2}  {3} {4} {5}", Cfe.InfCfe.Emit.EnderEmit.xLgr,
                                         Cfe.InfCfe.Emit.EnderEmit.nro, Cfe.InfCfe.Emit.EnderEmit.xCpl,
                                         Cfe.InfCfe.Emit.EnderEmit.xBairro, Cfe.InfCfe.Emit.EnderEmit.xMun,
                                         Cfe.InfCfe.Emit.EnderEmit.CEP);
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(enderco));
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CNPJ:{0} I.E:{1}", Cfe.InfCfe.Emit.CNPJ.CpfCnpjFormatacao(), Cfe.InfCfe.Emit.IE)));
            relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("EXTRATO {0} - CUPOM FISCAL ELETRONICO - SAT", Cfe.InfCfe.Ide.nCFe)));
            relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
            // The customer block appears only when a CNPJ or CPF exists; the name line also needs
            // xNome.
            var cpfCnpjDest = string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ) ? Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ;
            if (!string.IsNullOrEmpty(cpfCnpjDest))
            {
                relatorio.AppendLine(string.Format("CPF/CNPJ do Consumidor {0}", cpfCnpjDest.CpfCnpjFormatacao()));
                if (!string.IsNullOrEmpty(Cfe.InfCfe.Dest.xNome))
                    relatorio.AppendLine(string.Format("Razão Social/Nome: {0}", Cfe.InfCfe.Dest.xNome));
                relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
            }
            // Eco mode drops the column header and every item line but keeps the totals.
            if (!impressaoEcologica)
            {
                relatorio.AppendLine("# | COD | DESC | QTD | UN | VL UN R$ | (VL TR R$)* |  VL ITEM R$");

                relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
                var count = 0;
                foreach (var det in Cfe.InfCfe.Det)
                {
                    count++;
                    // First item line: a three-digit sequence, the product code zero-padded to 14,
                    // and the description. Item 7 with code "123" starts "007 00000000000123".
                    relatorio.AppendLine(string.Format("{0} {1} {2}", count.ToString("000"), det.Prod.cProd.PadLeft(14, '0'), det.Prod.xProd));
                    // Second item line: quantity to four decimals, unit, "X", unit price, the tax
                    // amount in parentheses when non-zero, and the item value aligned right.
                    relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(string.Format("{0} {1} X {2} {3}", det.Prod.qCom.ToString("N4"), det.Prod.uCom, det.Prod.vUnCom.ToString("N2"),(det.Imposto.vItem12741==0? "" : string.Format("({0})", det.Imposto.vItem12741.ToString("N2")))), det.Prod.vProd.ToString("N2")));

                    if (det.Prod.vRatAcr > 0)
                    {
                        relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de acréscimo sobre o subtotal", det.Prod.vRatAcr.ToString("N2")));
                    }

                    if (det.Prod.vDesc > 0)
                    {
                        // Discounts are printed negated; surcharges stay positive.
                        relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("desconto sobre o item", (det.Prod.vDesc * -1).ToString("N2")));
                    }

                    if (det.Prod.vRatDesc > 0)
                    {
                        relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de desconto sobre o subtotal", (det.Prod.vRatDesc * -1).ToString("N2")));
                    }

                }
            }

            // The gross item total appears only when some item has a subtotal surcharge share, an
            // item discount or a subtotal discount share.
            if ((Cfe.InfCfe.Det.Sum(x => x.Prod.vRatAcr) > 0) || (Cfe.InfCfe.Det.Sum(x => x.Prod.vDesc) > 0) || Cfe.InfCfe.Det.Sum(x => x.Prod.vRatDesc) > 0)
            {
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Total bruto de itens", Cfe.InfCfe.Total.IcmsTot.vProd.ToString("N2")));
            }

            // vDesc is printed negated under the label for discount/surcharge on items.
            if (Cfe.InfCfe.Total.IcmsTot.vDesc > 0)
            {
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    "Total de desconto/acréscimo sobre item",
                    (Cfe.InfCfe.Total.IcmsTot.vDesc * -1).ToString("N2")));
            }
            if (Cfe.InfCfe.Total.IcmsTot.vOutro > 0)
            {
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Acréscimo sobre subtotal", Cfe.InfCfe.Total.IcmsTot.vOutro.ToString("N2")));
            }

            if (Cfe.InfCfe.Total.DescAcrEntr.vDescSubtot > 0)
            {
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Desconto sobre subtotal",
                                                                                            (Cfe.InfCfe.Total.DescAcrEntr.
                                                                                                vDescSubtot * -1).ToString
                                                                                                ("N2")));
            }

            // Prints the total, then a header row with the paid-value caption on the right.
            relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TOTAL R$", Cfe.InfCfe.Total.vCFe.ToString("N2")));
            relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("FORMA DE PAGAMENTO", "Valor Pago"));
            foreach (var pgto in Cfe.InfCfe.Pgto.Mp)
            {
                // Each payment code is parsed and looked up in formasPagamento; an unknown code
                // makes the Descricao access throw.
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == int.Parse(pgto.cMP)).Descricao,
                    pgto.vMP.ToString("N2")));
            }
            if (Cfe.InfCfe.Pgto.vTroco > 0)
            {
                relatorio.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TROCO R$", Cfe.InfCfe.Pgto.vTroco.ToString("N2")));
            }
            // GetHashCode on an enum value returns its underlying number, so this compares
            // cRegTrib with the SIMPLES number as text.
            if(Cfe.InfCfe.Emit.cRegTrib == EnumRegimeTributario.SIMPLES.GetHashCode().ToString())
            {
                relatorio.AppendLine("ICMS a ser recolhido conforme LC 123/2006 - Simples Nascional");
            }
            // Observations print only when infCpl is not null; an empty string still prints the
            // heading.
            if (Cfe.InfCfe.InfAdic.infCpl != null)
            {
                relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
                relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("OBSERVAÇÕES DO CONTRIBUINTE"));
                relatorio.AppendLine(Cfe.InfCfe.InfAdic.infCpl);
            }
            relatorio.AppendLine(ImpressaoFormatacao.EscreverTraco);
            // The date pattern has spaces around the slashes and after the seconds colon, and
            // these print literally on the receipt.
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("SAT N. {0} - {1}",
                                                                       Cfe.InfCfe.Ide.nserieSAT,
                                                                       (Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi).ObterDataHoraRetono().ToString("dd / MM / yyyy - HH:mm: ss"))));
            // The key is printed in groups of four and centred.
            relatorio.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(Cfe.InfCfe.id.Chave)));
            return relatorio;
        }
    }
}
