/*
 * Prints a withdrawal (Sangria) slip for one or more cash movements: a header taken from the last
 * movement in the sequence, then one line per movement with its payment method and amount,
 * followed by a partial paper cut.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Sangria
{
    public class ModeloSangria01
    {
        public static void Imprimir(IImpressora impressora, IEnumerable<FluxoCaixa> sangrias,string empresaRazaoSocial)
        {
            impressora.ImprimirTexto(ObterDadosParaImpressao(empresaRazaoSocial,sangrias));
            impressora.CortarPapelParcial(5);
        }

        public static StringBuilder ObterDadosParaImpressao(string empresaRazaoSocial,IEnumerable<FluxoCaixa> sangrias)
        {
            // The sequence must not be empty: the PDV, operator and timestamp shown in the header
            // all come from its last item.
            var sangria = sangrias.LastOrDefault();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ImpressaoFormatacao.CentrarlizaTexto("RELATÓRIO DE SANGRIA CAIXA"));
            sb.AppendLine("");
            sb.AppendLine(empresaRazaoSocial);
            sb.AppendLine(string.Format("PDV: {0} - OPERADOR: {1}", sangria.Pdv.PdvId.ToString("000"), sangria.Operador.Nome));
            sb.AppendLine(sangria.DataHora.ToString("dd/MM/yyyy HH:mm:ss"));
            sb.AppendLine(ImpressaoFormatacao.EscreverTraco);
            // Every movement in the sequence gets its own line, including the one used for the
            // header; amounts use the N format with no sign change.
            foreach (var item in sangrias)
            {
                sb.AppendLine(
                    ImpressaoFormatacao.AlinhaTextoAEsquerdaEValorADireita(
                        string.Format("{0}", item.FormaPagamento.Descricao), item.Valor.ToString("N")));
            }

            return sb;
        }
    }
}
