namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Bloqueio da venda de item sem estoque.
    /// </summary>
    public enum EnumEmpresaBloqueioEstoqueNegativoVenda
    {
        NaoBloquear = 0,
        Nao = NaoBloquear,
        BloquearNaVenda = 1,
        Desabilitar = 2
    }
}
