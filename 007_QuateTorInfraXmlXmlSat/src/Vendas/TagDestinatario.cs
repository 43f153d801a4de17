/*
 * Builds the <dest> fragment. A single document value is tagged as CNPJ or as CPF depending on its
 * length, and the consumer name follows it.
 */
using System.Text;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag CPF/CNPJ do CF-e
    /// </summary>
    public class TagDestinatario
    {
        public static string GerarGrupoTag(string consumidorCpfCnpj, string consumidorNome)
        {
            StringBuilder retorno = new StringBuilder(); 
            retorno.Append("<dest>");

            // Only a value whose length equals CnpjValidation.QuantidadeDigitos is written as
            // CNPJ. Every other length goes under CPF. A null consumidorCpfCnpj throws here.
            if (consumidorCpfCnpj.Length == CnpjValidation.QuantidadeDigitos)
            {
                retorno.Append(TextoTagXml.GerarTag("CNPJ", consumidorCpfCnpj));
            }
            else
            {
                retorno.Append(TextoTagXml.GerarTag("CPF", consumidorCpfCnpj));
            }

            retorno.Append(TextoTagXml.GerarTag("xNome", consumidorNome));

            retorno.Append("</dest>");

            return retorno.ToString();
        }
    }
}
