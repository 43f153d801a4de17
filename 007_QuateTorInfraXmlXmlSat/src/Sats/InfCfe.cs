/*
 * Plain data classes for an issued CF-e: InfCfe gathers the identification, issuer, recipient,
 * items, totals, payment and extra-information groups, Emit nests the issuer address, and Prod
 * carries an item's product values. Nothing here parses, validates or computes; a reader fills the
 * properties. Only id is created up front, so every other group stays null until assigned.
 */
using System.Collections.Generic;

namespace QuateTor.Infra.Xml.XmlSat.Sats
{
    /// <summary>
    /// The infCFe group of an issued CF-e, as CfeXmlLeitura reads it; names follow the XML tags.
    /// </summary>
    public class InfCfe
    {
        public InfCfe()
        {
            // id is created here so a reader can set id.Chave directly; the ChaveCFe setter then
            // drops a leading "CFe".
            id = new ChaveCFe();
        }

        public string versaoSB { get; set; }
        public string versaoDadosEnt { get; set; }
        public string versao { get; set; }
        public ChaveCFe id { get; set; }
        public Ide Ide { get; set; }
        public Emit Emit { get; set; }
        public Dest Dest { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so items can be read but not added through this property; null
        /// until assigned.
        /// </summary>
        public IEnumerable<Det> Det { get; set; }
        public Total Total { get; set; }
        public Pgto Pgto { get; set; }
        public InfAdic InfAdic { get; set; }
    }

    public class Ide
    {
        public string cUF { get; set; }
        public string cNF { get; set; }
        public string mod { get; set; }
        public string nserieSAT { get; set; }
        /// <summary>
        /// Kept as text, so leading zeros from the XML survive; ChaveCFe.NumeroCFe gives the number
        /// parsed from the key instead.
        /// </summary>
        public string nCFe { get; set; }
        public string dEmi { get; set; }
        public string hEmi { get; set; }
        public string cDV { get; set; }
        public string tpAmb { get; set; }
        public string CNPJ { get; set; }
        public string signAC { get; set; }
        public string assinaturaQRCODE { get; set; }
        public string numeroCaixa { get; set; }
    }

    public class Emit
    {
        public string CNPJ { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public string IE { get; set; }
        public string cRegTrib { get; set; }
        public string cRegTribISSQN { get; set; }
        public string indRatISSQN { get; set; }
        public EnderEmit EnderEmit { get; set; }
    }

    public class EnderEmit
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public string xMun { get; set; }
        public string CEP { get; set; }
    }

    public class Prod
    {
        public string cProd { get; set; }
        public string cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string CFOP { get; set; }
        public string uCom { get; set; }
        public string indRegra { get; set; }
        /// <summary>
        /// Quantities and amounts are decimal, so they hold the XML values without binary rounding.
        /// </summary>
        public decimal qCom { get; set; }
        public decimal vUnCom { get; set; }
        public decimal vProd { get; set; }
        public decimal vDesc { get; set; }
        public decimal vOutro { get; set; }
        public decimal vItem { get; set; }
        public decimal vRatDesc { get; set; }
        public decimal vRatAcr { get; set; }
    }
}
