namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Atividade do produto para o IRPJ, como no financeiro.
    /// </summary>
    public enum EnumProdutoIrpj
    {
        RevendaCombustivel = 0,
        Venda = 1,
        SimplificadoNacional = Venda,
        Servico = 2
    }
}
