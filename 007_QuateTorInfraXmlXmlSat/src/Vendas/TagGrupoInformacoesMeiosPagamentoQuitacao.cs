/*
 * Writes one MP element per payment. These elements are not wrapped here;
 * TagGrupoInformacoesPagamentos places them inside pgto.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    public class TagGrupoInformacoesMeiosPagamentoQuitacao
    {
        public static string GerarGrupoTag(ICollection<Pagamento> Pagamentos)
        {
            StringBuilder retorno = new StringBuilder();

            foreach (var pagamento in Pagamentos)
            {
                retorno.Append("<MP>");
                // "D2" pads the id to two digits, so FormaPagamentoId 3 is written as "03".
                retorno.Append(TextoTagXml.GerarTag("cMP", pagamento.FormaPagamento.FormaPagamentoId.ToString("D2")));
                retorno.Append(TextoTagXml.GerarTag("vMP", pagamento.ValorInformado, 2));

                // Only payment ids 3 and 4 add cAdmC. For those ids CredenciadoraCartao must be
                // non-null.
                if (pagamento.FormaPagamento.FormaPagamentoId == 3 || pagamento.FormaPagamento.FormaPagamentoId == 4)
                {
                    retorno.Append(TextoTagXml.GerarTag("cAdmC", pagamento.CredenciadoraCartao.CredenciadoraCartaoId));
                }

                retorno.Append("</MP>");
            }

            return retorno.ToString();
        }
    }
}
