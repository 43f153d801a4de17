namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Ordem dos campos em que o código digitado é procurado.
    /// </summary>
    public enum EnumProdutoPesquisa
    {
        CodBarra_Referencia_Codigo = 0,
        CodBarra_Codigo_Referencia = 1,
        Codigo_CodBarra_Referencia = 2,
        Codigo_Referencia_CodBarra = 3,
        Referencia_CodBarra_Codigo = 4,
        Referencia_Codigo_CodBarra = 5
    }
}
