/*
 * Plain property classes hold a CF-e that has been read back from its XML. Cfe pairs identifiers
 * from the stored record with an InfCfe tree, and the smaller classes here make up that tree's
 * groups: totals, recipient, items, payments and additional info. Lowercase property names match
 * the XML elements they are filled from; for example, LeituraDestinatario fills Dest.CNPJ from the
 * <CNPJ> element. None of the classes has behavior, so any property that no reader sets keeps its
 * CLR default of zero or null.
 */
using QuateTor.Domain.Enums;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Xml.XmlSat.Sats
{
    public class Cfe
    {
        /// <summary>
        /// CfeXmlLeitura copies CfeId, VendaId, CfeStatus and ChaveCancelamento from the attached
        /// record only when there is one. When parsing a bare XML string they stay 0, the enum
        /// default and null.
        /// </summary>
        public long CfeId { get; set; }
        public long VendaId { get; set; }
        public EnumCfeStatus CfeStatus { get; set; }
        public string ChaveCancelamento { get; set; }
        /// <summary>
        /// Holds every parsed group. The readers in CfeXmlLeitura attach the groups to it one after
        /// another.
        /// </summary>
        public InfCfe InfCfe { get; set; }
    }

    public class DescAcrEntr
    {
        public decimal vDescSubtot { get; set; }
        public decimal vAcresSubtot { get; set; }
        public decimal vCFeLei12741 { get; set; }
    }

    public class Dest
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
    }

    public class Det
    {
        public int nItem { get; set; }
        public Prod Prod { get; set; }
        public Imposto Imposto { get; set; }
    }

    public class IcmsTot
    {
        public decimal vICMS { get; set; }
        public decimal vProd { get; set; }
        public decimal vDesc { get; set; }
        public decimal vPIS { get; set; }
        public decimal vCOFINS { get; set; }
        public decimal vPISST { get; set; }
        public decimal vCOFINSST { get; set; }
        public decimal vOutro { get; set; }
    }

    public class Imposto
    {
        public decimal vItem12741 { get; set; }
    }

    public class InfAdic
    {
        public string infCpl { get; set; }
    }

    public class LeituraCfe
    {
        /// <summary>
        /// Because this is an IQueryable, any filter composed on Cfes runs only when the query is
        /// enumerated, not when the property is assigned.
        /// </summary>
        public IQueryable<Cfe> Cfes { get; set; }
        
    }

    public class Mp
    {
        public string cMP { get; set; }
        public decimal vMP { get; set; }
        public string cAdmC { get; set; }
    }

    public class Pgto
    {
        /// <summary>
        /// Holds one Mp per payment method. Its element names match the MP entries that
        /// TagGrupoInformacoesMeiosPagamentoQuitacao writes.
        /// </summary>
        public IEnumerable<Mp> Mp { get; set; }
        public decimal vTroco { get; set; }
    }

    public class Total
    {
        public IcmsTot IcmsTot { get; set; }
        public DescAcrEntr DescAcrEntr { get; set; }
        public decimal vCFe { get; set; }
    }
}
