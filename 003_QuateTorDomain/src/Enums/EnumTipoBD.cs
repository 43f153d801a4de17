namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Bancos de dados do ConexaoBancoDados.xml, gravados pelo nome.
    /// </summary>
    public enum EnumTipoBD
    {
        Null = 0,
        PDV = 1,
        SAT = 2,
        NFCE = 3,
        Financeiro = 4,
        Email = 5,
        Arquivo = 6,
        Triavel = 7
    }
}
