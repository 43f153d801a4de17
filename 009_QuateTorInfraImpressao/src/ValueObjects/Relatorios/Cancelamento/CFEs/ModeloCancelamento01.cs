/*
 * Prints the receipt for a cancelled SAT CF-e on an IImpressora. It prints a block for the
 * original coupon, its access key as two Code128 barcodes and a QR code. It then prints a block
 * for the cancellation record with its own key barcodes and QR code, and ends with a promotional
 * footer and a partial cut. The two StringBuilder methods only build text, and Imprimir fixes the
 * print order. Both QR payloads are pipe-separated fields, and both take the consumer document
 * from the original Cfe, using CNPJ when present and CPF otherwise.
 */
using QuateTor.Domain.Interfaces;
using QuateTor.Infra.Impressao.Impressoras.Elgin;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat.Sats;
using System;
using System.Text;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Xml;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.CFEs
{
    public class ModeloCancelamento01
    {
        public static void Imprimir(IImpressora impressora,
            Cfe Cfe, CancelamentoSat dadosDoCancelamento)
        {
            // Any exception from the printer or the data is rethrown as a plain Exception that
            // carries only the original message, so callers lose its type and stack trace. One
            // such case is a key shorter than 22 characters, which makes Substring throw.
            try
            {
                impressora.ImprimirTexto(ObterDadosDoCupomASerCanceladoParaImpressao(Cfe));
                // The key is split into two barcodes: characters 0 to 21, then everything from 22
                // on, so a 44-character key gives two 22-character codes. The "{A" prefix is added
                // only when the printer is an ElginI9USB; other printers get the bare characters.
                impressora.ImprimirBarCode128(
                    (impressora is ElginI9USB ? "{A" : "") + Cfe.InfCfe.id.Chave.Substring(0, 22));
                impressora.ImprimirBarCode128((impressora is ElginI9USB ? "{A" : "") + Cfe.InfCfe.id.Chave.Substring(22));
                // The payload is key|dEmi+hEmi|total|consumer document|signature. The total comes
                // from culture-dependent ToString(), and the comma is replaced to force a dot
                // decimal: 12,50 becomes 12.50.
                impressora.ImprimirQrCode(
                    $"{Cfe.InfCfe.id.Chave}|" +
                    $"{Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi}|" +
                    $"{Cfe.InfCfe.Total.vCFe.ToString().Replace(",", ".")}|" +
                    $"{(string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ) ? Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ)}|" +
                    $"{Cfe.InfCfe.Ide.assinaturaQRCODE}");

                // This section uses the cancellation record's key and timestamp, not those of the
                // original Cfe.
                impressora.ImprimirTexto(ObterDadosDoCupomCanceladoParaImpressao(dadosDoCancelamento));

                impressora.ImprimirBarCode128((impressora is ElginI9USB ? "{A" : "") +
                                              dadosDoCancelamento.ChaveConsulta.Chave.Substring(0, 22));
                impressora.ImprimirBarCode128(
                    (impressora is ElginI9USB ? "{A" : "") + dadosDoCancelamento.ChaveConsulta.Chave.Substring(22));
                // The field order matches the first QR code. The value comes from the cancellation
                // record's text field, trimmed and passed through Texto.TrocaCaracteresEspeciais,
                // while the consumer document still comes from the original Cfe.
                impressora.ImprimirQrCode($"{dadosDoCancelamento.ChaveConsulta.Chave}|" +
                                          $"{dadosDoCancelamento.TimeStamp}|" +
                                          $"{Texto.TrocaCaracteresEspeciais(dadosDoCancelamento.ValorTotalCFe.Trim())}|" +
                                          $"{(string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ) ? Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ)}|" +
                                          $"{dadosDoCancelamento.AssinaturaQrCode}");

                impressora.ImprimirTexto(ImpressaoFormatacao.ObterPropaganda("Zenroren", "0800-0000000"));
                impressora.CortarPapelParcial(5);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Builds the header and the original-coupon block, ending with the spaced access key;
        /// nothing is sent to the printer here.
        /// </summary>
        public static StringBuilder ObterDadosDoCupomASerCanceladoParaImpressao(
            Cfe Cfe)
        {
            var imprimir = new StringBuilder();

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.Emit.xFant));
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(Cfe.InfCfe.Emit.xNome));
            var endereco =
                $"{Cfe.InfCfe.Emit.EnderEmit.xLgr}, {Cfe.InfCfe.Emit.EnderEmit.nro} {Cfe.InfCfe.Emit.EnderEmit.xBairro}  {Cfe.InfCfe.Emit.EnderEmit.xMun} {Cfe.InfCfe.Emit.EnderEmit.CEP}";

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(endereco));
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto($"CNPJ:{Cfe.InfCfe.Emit.CNPJ.CpfCnpjFormatacao()} I.E:{Cfe.InfCfe.Emit.IE}"));

            imprimir.AppendLine(ImpressaoFormatacao.EscreverTraco);

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"EXTRATO {Cfe.InfCfe.Ide.nCFe}"));
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("CUPOM FISCAL ELETRONICO - SAT CANCELAMENTO"));

            imprimir.AppendLine(ImpressaoFormatacao.EscreverTraco);

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("DADOS DO CUPOM FISCAL ELETRÔNICO CANCELADO"));
            imprimir.AppendLine("");
            imprimir.AppendLine($"CPF/CNPJ do Consumidor {(string.IsNullOrEmpty(Cfe.InfCfe.Dest.CNPJ) ? Cfe.InfCfe.Dest.CPF : Cfe.InfCfe.Dest.CNPJ).CpfCnpjFormatacao()}");
            imprimir.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TOTAL R$", Cfe.InfCfe.Total.vCFe.ToString("N2")));

            imprimir.AppendLine("");

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"SAT N. {Cfe.InfCfe.Ide.nserieSAT }"));
            // dEmi and hEmi are joined into one string, parsed by DataHoraRetotno, and reformatted
            // as dd/MM/yyyy - HH:mm:ss.
            imprimir.AppendLine(
                ImpressaoFormatacao.CentrarlizaTexto(
                    DataHoraRetotno.ObterDataHoraRetono(Cfe.InfCfe.Ide.dEmi + Cfe.InfCfe.Ide.hEmi).ToString("dd/MM/yyyy - HH:mm:ss")));

            imprimir.AppendLine("");

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(Cfe.InfCfe.id.Chave)));
            imprimir.AppendLine("");
            return imprimir;
        }

        /// <summary>
        /// Builds the cancellation block: the SAT serial taken from the cancellation key, the
        /// cancellation timestamp parsed the same way as the emission date, and the spaced
        /// cancellation key.
        /// </summary>
        public static StringBuilder ObterDadosDoCupomCanceladoParaImpressao(CancelamentoSat dadosDoCancelamento)
        {
            var imprimir = new StringBuilder();
            imprimir.AppendLine(ImpressaoFormatacao.EscreverTraco);

            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("CUPOM FISCAL ELETRÔNICO DE CANCELAMENTO"));
            imprimir.AppendLine("");
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"SAT N. {dadosDoCancelamento.ChaveConsulta.NumeroSerieEquipamentoSat }"));
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(DataHoraRetotno.ObterDataHoraRetono(dadosDoCancelamento.TimeStamp).ToString("dd/MM/yyyy - HH:mm:ss")));
            imprimir.AppendLine("");
            imprimir.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(dadosDoCancelamento.ChaveConsulta.Chave)));
            imprimir.AppendLine("");
            return imprimir;
        }
    }
}
