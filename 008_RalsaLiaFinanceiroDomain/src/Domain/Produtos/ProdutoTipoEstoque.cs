/*
 * Stock handling kind: normal, large, serialised or lens.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoTipoEstoque
    {
        Normal = 0,
        Grande = 1,
        Serializacao = 2,
        Lente = 3
    }
}
