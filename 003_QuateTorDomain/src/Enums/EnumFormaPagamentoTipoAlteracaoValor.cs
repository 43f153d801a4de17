namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Como o valor de uma forma de pagamento pode ser alterado.
    /// </summary>
    public enum EnumFormaPagamentoTipoAlteracaoValor
    {
        Restritivo = 0,
        ParaExatamenteOValorRestante = 1,
        // Acima do restante, com troco (dinheiro).
        Livre = 2
    }
}
