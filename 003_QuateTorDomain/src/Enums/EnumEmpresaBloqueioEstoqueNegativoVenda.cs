namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Bloqueio da venda de item sem estoque.
    /// </summary>
    public enum EnumEmpresaBloqueioEstoqueNegativoVenda
    {
        NaoBloquear = 0,
        BloquearNaVenda = 1,
        /// <summary>No stock lookup at all; the sale screen skips it under either name.</summary>
        Desabilitar = 2,
        Nao = Desabilitar
    }
}
