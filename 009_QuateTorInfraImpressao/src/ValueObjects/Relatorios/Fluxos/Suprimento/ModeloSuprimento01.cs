/*
 * Prints a cash supply (Suprimento) slip for a single movement: centred title, company name, PDV
 * and operator, timestamp with seconds, a rule, then its payment method and amount, and finally a
 * partial paper cut.
 */
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Suprimento
{
    public class ModeloSuprimento01
    {
        public static void Imprimir(IImpressora impressora, FluxoCaixa suprimento,string empresaRazaoSocial)
        {
            impressora.ImprimirTexto(ObterDadosParaImpressao(empresaRazaoSocial,suprimento));
            impressora.CortarPapelParcial(5);
        }

        public static StringBuilder ObterDadosParaImpressao(string empresaRazaoSocial,FluxoCaixa suprimento)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("RELATÓRIO DE SUPRIMENTO CAIXA"));
            sb.AppendLine("");
            sb.AppendLine(empresaRazaoSocial);
            // PdvId is zero-padded to three digits, so 12 prints as 012; the operator name is
            // printed as stored.
            sb.AppendLine(string.Format("PDV: {0} - OPERADOR: {1}",suprimento.Pdv.PdvId.ToString("000"), suprimento.Operador.Nome));
            sb.AppendLine(suprimento.DataHora.ToString("dd/MM/yyyy HH:mm:ss"));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            sb.AppendLine(
                ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                    string.Format("{0}", suprimento.FormaPagamento.Descricao), suprimento.Valor.ToString("N")));
            return sb;
        }
    }
}
