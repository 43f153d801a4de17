/*
 * Formats a cash-register opening record as plain text and prints it: a centred title, the company
 * name, PDV and operator, the timestamp with seconds, a rule line, then one line with the payment
 * method on the left and the amount on the right. Imprimir builds the whole text first and cuts
 * the paper only after printing it.
 */
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Abertura
{
    public class ModeloAbertura01
    {
        public static void Imprimir(IImpressora impressora, FluxoCaixa abertura,string empresaRazaoSocial)
        {
            impressora.ImprimirTexto(ObterDadosParaImpressao(empresaRazaoSocial,abertura));
            impressora.CortarPapelParcial(5);
        }

        public static StringBuilder ObterDadosParaImpressao(string empresaRazaoSocial,FluxoCaixa abertura)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("RELATÓRIO DE ABERTURA CAIXA"));
            sb.AppendLine("");
            sb.AppendLine(empresaRazaoSocial);
            // PdvId is zero-padded to three digits, so 7 prints as 007.
            sb.AppendLine(string.Format("PDV: {0} - OPERADOR: {1}", abertura.Pdv.PdvId.ToString("000"), abertura.Operador.Nome));
            sb.AppendLine(abertura.DataHora.ToString("dd/MM/yyyy HH:mm:ss"));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    string.Format("{0}", abertura.FormaPagamento.Descricao), abertura.Valor.ToString("N")));
            return sb;
        }
    }
}
