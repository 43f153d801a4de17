/*
 * Copies the text of thirteen children of the ide element into a new Ide, using empty text for any
 * child that is missing.
 */
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraIdentificacao
    {
        public static Ide ObterIdentificacao(XmlNode noInfCFe)
        {
            // The ide element must be present, because its node is dereferenced for every field
            // without a null check.
            XmlNode noIde = noInfCFe.SelectSingleNode("ide");
            // Nothing is parsed here. dEmi and hEmi stay as the raw date and time text, and
            // numeric-looking codes such as nCFe or cUF keep any leading zeros, so callers must
            // convert them when they need numbers or dates.
            var ide = new Ide
                {
                    cUF = noIde.SelectSingleNode("cUF") == null ? "" : noIde.SelectSingleNode("cUF").InnerText,
                    cNF = noIde.SelectSingleNode("cNF") == null ? "" : noIde.SelectSingleNode("cNF").InnerText,
                    mod = noIde.SelectSingleNode("mod") == null ? "" : noIde.SelectSingleNode("mod").InnerText,
                    nserieSAT = noIde.SelectSingleNode("nserieSAT") == null ? "" : noIde.SelectSingleNode("nserieSAT").InnerText,
                    nCFe = noIde.SelectSingleNode("nCFe") == null ? "" : noIde.SelectSingleNode("nCFe").InnerText,
                    dEmi = noIde.SelectSingleNode("dEmi") == null ? "" : noIde.SelectSingleNode("dEmi").InnerText,
                    hEmi = noIde.SelectSingleNode("hEmi") == null ? "" : noIde.SelectSingleNode("hEmi").InnerText,
                    cDV = noIde.SelectSingleNode("cDV") == null ? "" : noIde.SelectSingleNode("cDV").InnerText,
                    tpAmb = noIde.SelectSingleNode("tpAmb") == null ? "" : noIde.SelectSingleNode("tpAmb").InnerText,
                    CNPJ = noIde.SelectSingleNode("CNPJ") == null ? "" : noIde.SelectSingleNode("CNPJ").InnerText,
                    signAC = noIde.SelectSingleNode("signAC") == null ? "" : noIde.SelectSingleNode("signAC").InnerText,
                    assinaturaQRCODE = noIde.SelectSingleNode("assinaturaQRCODE") == null ? "" : noIde.SelectSingleNode("assinaturaQRCODE").InnerText,
                    numeroCaixa = noIde.SelectSingleNode("numeroCaixa") == null ? "" : noIde.SelectSingleNode("numeroCaixa").InnerText
                };
            return ide;
        }
    }
}
