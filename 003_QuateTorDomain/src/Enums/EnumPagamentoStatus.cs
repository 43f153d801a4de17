namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação de um pagamento da venda.
    /// </summary>
    public enum EnumPagamentoStatus
    {
        Incluido = 0,
        Ativo = 1,
        Finalizado = 2,
        Cancelado = 3
    }
}
