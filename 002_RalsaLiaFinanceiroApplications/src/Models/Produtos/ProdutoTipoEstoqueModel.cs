/*
 * Stock kinds are numbered 0 to 3 in declaration order, from Normal through Lente.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoTipoEstoqueModel
    {
        Normal,
        Grande,
        Serializacao,
        Lente
    }
}
