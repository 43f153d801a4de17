/*
 * Builds an Emit from the emit child of the node it receives, copying seven text fields plus an
 * address that ObterEnderecoEmitente reads from the emit's enderEmit child. Every field is taken
 * as raw InnerText with no trimming or parsing, and a missing child element yields empty text
 * rather than null. The emit and enderEmit elements themselves must exist, since their nodes are
 * used without a null check.
 */
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraEmitente
    {
        public static Emit ObterEmitente(XmlNode noInfCFe)
        {
            XmlNode noEmit = noInfCFe.SelectSingleNode("emit");
            // CNPJ and IE stay as text, so any leading zeros in the XML are kept.
            var emit = new Emit
                {
                    CNPJ = noEmit.SelectSingleNode("CNPJ") == null ? "" : noEmit.SelectSingleNode("CNPJ").InnerText,
                    xNome = noEmit.SelectSingleNode("xNome") == null ? "" : noEmit.SelectSingleNode("xNome").InnerText,
                    xFant = noEmit.SelectSingleNode("xFant") == null ? "" : noEmit.SelectSingleNode("xFant").InnerText,
                    IE = noEmit.SelectSingleNode("IE") == null ? "" : noEmit.SelectSingleNode("IE").InnerText,
                    cRegTrib = noEmit.SelectSingleNode("cRegTrib") == null ? "" : noEmit.SelectSingleNode("cRegTrib").InnerText,
                    cRegTribISSQN = noEmit.SelectSingleNode("cRegTribISSQN") == null ? "" : noEmit.SelectSingleNode("cRegTribISSQN").InnerText,
                    indRatISSQN = noEmit.SelectSingleNode("indRatISSQN") == null ? "" : noEmit.SelectSingleNode("indRatISSQN").InnerText,
                    EnderEmit = ObterEnderecoEmitente(noEmit)
                };
            return emit;
        }

        /// <summary>
        /// Reads six address text fields from enderEmit. As in the caller, an absent field becomes
        /// empty text, so a receipt without xCpl still gives a non-null xCpl.
        /// </summary>
        private static EnderEmit ObterEnderecoEmitente(XmlNode noEmit)
        {
            XmlNode noEnderEmit = noEmit.SelectSingleNode("enderEmit");

            var enderEmit = new EnderEmit
            {
                xLgr = noEnderEmit.SelectSingleNode("xLgr") == null ? "" : noEnderEmit.SelectSingleNode("xLgr").InnerText,
                nro = noEnderEmit.SelectSingleNode("nro") == null ? "" : noEnderEmit.SelectSingleNode("nro").InnerText,
                xCpl = noEnderEmit.SelectSingleNode("xCpl") == null ? "" : noEnderEmit.SelectSingleNode("xCpl").InnerText,
                xBairro = noEnderEmit.SelectSingleNode("xBairro") == null ? "" : noEnderEmit.SelectSingleNode("xBairro").InnerText,
                xMun = noEnderEmit.SelectSingleNode("xMun") == null ? "" : noEnderEmit.SelectSingleNode("xMun").InnerText,
                CEP = noEnderEmit.SelectSingleNode("CEP") == null ? "" : noEnderEmit.SelectSingleNode("CEP").InnerText
            };
            return enderEmit;
        }
    }
}
