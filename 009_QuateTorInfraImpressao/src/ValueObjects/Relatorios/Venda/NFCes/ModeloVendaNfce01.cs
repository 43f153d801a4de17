/*
 * Prints an NFC-e receipt on a device reached through IImpressora. Imprimir sends, in order: the
 * text built by ObterDadosParaImpressao, a QR code from the note's XML, an approximate total-taxes
 * line, a promotional footer, and a partial cut. It can then open the cash drawer. The text is
 * laid out as issuer header, optional item lines, totals, payments and change, access-key lookup,
 * the consumer block from ObterDadosDoConsumidor, note number, protocol, and a test-environment
 * warning.
 */
namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.NFCes
{
    using Domain.Interfaces;
    using QuateTor.Domain.Entities.FluxosCaixa;
    using QuateTor.Domain.Entities.Nfces;
    using QuateTor.Domain.Entities.Vendas;
    using QuateTor.Domain.ValueObjects.Geral;
    using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public class ModeloVendaNfce01
    {
        /// <summary>
        /// The printer calls run in sequence, so the receipt content comes out in the order written
        /// here. abrirGaveta defaults to false, which leaves the drawer shut.
        /// </summary>
        public static void Imprimir(IImpressora impressora, QuateTor.Domain.Entities.Vendas.Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfce, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, NfceConsultaQrCode nfceConsultaQrCode, bool impressaoEcologica, bool abrirGaveta = false)
        {
            impressora.ImprimirTexto(ModeloVendaNfce01.ObterDadosParaImpressao(venda, notaFiscalSaidaNfce, formasPagamento, nomeOperador, nfceConsultaQrCode, impressaoEcologica));
            // The QR code follows the text block, so it prints below the protocol and environment
            // lines.
            impressora.ImprimirQrCode(notaFiscalSaidaNfce.ObterQrCodeDosXmlNfce());
            // The tax total uses C2, so the currency symbol and separators follow the current
            // culture.
            impressora.ImprimirTexto(new StringBuilder(ImpressaoFormatacao.CentrarlizaTexto($"Tributos Totais Incidentes(Lei Federal 12.741/2012):{venda.ObterSomaDoValorAproximadoDosItens().ToString("C2")}")));
            impressora.ImprimirTexto(ImpressaoFormatacao.ObterPropaganda("Zenroren", "0800-0000000"));
            // The cut follows all printed content; the 5 is passed to the printer unchanged.
            impressora.CortarPapelParcial(5);

            // The drawer opens only after the cut. Any exception it raises is swallowed, so a
            // drawer failure does not surface from Imprimir once the receipt has printed.
            try
            {
                if (abrirGaveta)
                {
                    impressora.AbrirGaveta();
                }
            }
            catch (System.Exception)
            {
                // Ignorar
            }
        }

        /// <summary>
        /// Returns newline-separated receipt lines for ImprimirTexto. Amounts use N2, so their
        /// separators follow the current culture.
        /// </summary>
        private static StringBuilder ObterDadosParaImpressao(Domain.Entities.Vendas.Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfce, IEnumerable<FormaPagamento> formasPagamento, string nomeOperador, NfceConsultaQrCode nfceConsultaQrCode, bool impressaoEcologica)
        {
            var sb = new StringBuilder();
            var endereco = $"{venda.Emitente.Endereco.Logradouro}, {venda.Emitente.Endereco.Numero} {venda.Emitente.Endereco.Complemento}  {venda.Emitente.Endereco.Bairro} {venda.Emitente.Endereco.Municipio} {venda.Empresa.Endereco.Uf.ToString()}";

            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"CNPJ:{TextoFormatacao.CpfCnpjFormatacao(venda.Emitente.Cnpj)} {venda.Emitente.RazaoSocial}"));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(endereco));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica"));

            // Eco mode skips only the item listing; the totals, payments and footer still print.
            if (!impressaoEcologica)
            {
                sb.AppendLine("# | COD | DESC | QTD | UN | VL UN R$ |                VL ITEM R$");

                int counter = 0;
                foreach (var item in venda.Itens)
                {
                    counter++;
                    // The counter and code are zero-padded. For example, item 3 with code "123"
                    // gives "003 00000000000123", and codes with 14 or more characters stay
                    // unchanged.
                    sb.AppendLine($"{counter.ToString("000")} {item.Produto.Codigo.PadLeft(14, '0')} {item.Produto.Descricao}");
                    sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita($"{item.Quantidade.ToString("N4")} {item.UnidadeMedida} X {item.ValorUnitario.ToString("N2")} {string.Empty}", item.ValorBruto.ToString("N2")));

                    if (item.ValorAcrescimoRatiado > 0)
                    {
                        sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("rateio de acréscimo sobre o subtotal", item.ValorAcrescimoRatiado.ToString("N2")));
                    }

                    if (item.ValorDesconto > 0)
                    {
                        // Item and apportioned discounts print as negatives, so 2.50 becomes
                        // -2.50.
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

            // The sale-level discount line is shown only when the summed item discounts are
            // positive.
            if (venda.ObterSomaDosDescontosDosItens() > 0)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Desconto", (venda.ObterSomaDosDescontosDosItens() * -1).ToString("N2")));
            }

            // The payable total comes from ObterSomaDoValorItem and does not recompute the lines
            // above.
            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("Valor a Pagar R$", venda.ObterSomaDoValorItem().ToString("N2")));

            sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("FORMA DE PAGAMENTO", "VALOR PAGO"));

            // Change is summed over every payment and printed on one line, only when the total is
            // above zero.
            var troco = 0M;
            foreach (var pgto in venda.Pagamentos)
            {
                // Each payment's label is looked up in formasPagamento by matching
                // FormaPagamentoId.
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == pgto.FormaPagamento.FormaPagamentoId).Descricao, pgto.ValorPago.ToString("N2")));
                troco += pgto.ValorTroco;
            }

            if (troco > 0)
            {
                sb.AppendLine(ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita("TROCO R$", troco.ToString("N2")));
            }

            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto($"Consulte pela chave de acesso em"));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(nfceConsultaQrCode.EnderecoConsulta));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(ImpressaoFormatacao.ChaveEspacamento(notaFiscalSaidaNfce.ChaveNfce)));
            sb.AppendLine(ModeloVendaNfce01.ObterDadosDoConsumidor(venda, notaFiscalSaidaNfce.NotaFiscalSaida.PresencialComprador).ToString());
            // Pads the number to nine digits and the series to three, so 42 and "1" print as
            // "000000042" and "001". The time shown is when SEFAZ received the note.
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("NFC-e nº {0} Série {1} {2}", notaFiscalSaidaNfce.NotaFiscalSaida.Numero.ToString().PadLeft(9, '0'), notaFiscalSaidaNfce.NotaFiscalSaida.Serie.PadLeft(3, '0'), notaFiscalSaidaNfce.DataHoraRecebimentoSefaz.ToString("dd/MM/yyyy HH:mm:ss"))));
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("Protocolo de Autorização: {0}", notaFiscalSaidaNfce.NumeroProtocolo)));

            // The warning is added only for Homologacao. Its text upper-cases the enum name to
            // "HOMOLOGACAO".
            if (notaFiscalSaidaNfce.Ambiente == NotaFiscalSaidaNfceAmbienteModel.Homologacao)
            {
                sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto(string.Format("EMITIDA EM AMBIENTE DE {0} - SEM VALOR FISCAL", notaFiscalSaidaNfce.Ambiente.ToString().ToUpper())));
            }
            
            return sb;
        }

        /// <summary>
        /// Returns the consumer block with no trailing newline, which the caller adds.
        /// </summary>
        private static StringBuilder ObterDadosDoConsumidor(Domain.Entities.Vendas.Venda venda, NotaFiscalSaidaPresencialCompradorModel presencialCompradorModel)
        {
            var sb = new StringBuilder();
            // Without a CNPJ or CPF, only the unidentified-consumer line is written before
            // returning.
            if (string.IsNullOrEmpty(venda.Destinatario.Cnpj) && string.IsNullOrEmpty(venda.Destinatario.Cpf))
            {
                sb.Append(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CONSUMIDOR NÃO IDENTIFICADO")));
                return sb;
            }

            // The CNPJ is preferred; the CPF is printed only when the CNPJ is empty.
            sb.Append(ImpressaoFormatacao.CentrarlizaTexto(string.Format("CONSUMIDOR - {0} - Nome: {1}", string.IsNullOrEmpty(venda.Destinatario.Cnpj) ? $"CPF: {venda.Destinatario.Cpf}" : $"CNPJ: {venda.Destinatario.Cnpj}", venda.Destinatario.Nome)));

            // The address is written only for internet non-presential sales and continues on the
            // same line as the centered consumer text.
            if (presencialCompradorModel == NotaFiscalSaidaPresencialCompradorModel.OperacaoNaoPresencialInternet)
            {
                sb.Append(string.Format("Endereço: {0} {1} {2} {3}", venda.Destinatario.Endereco.Logradouro, venda.Destinatario.Endereco.Numero, venda.Destinatario.Endereco.Bairro, venda.Destinatario.Endereco.Municipio));
            }

            return sb;
        }
    }
}
