using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace QuateTor.Infra.Xml.XmlSat
{
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        CNPJ,
        CPF,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        vAcresSubtot,
        vDescSubtot,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        pPIS,
        qBCProd,
        vAliqProd,
        vBC,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        pPIS,
        qBCProd,
        vAliqProd,
        vBC,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        pCOFINS,
        qBCProd,
        vAliqProd,
        vBC,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {
        pCOFINS,
        qBCProd,
        vAliqProd,
        vBC,
    }
}
