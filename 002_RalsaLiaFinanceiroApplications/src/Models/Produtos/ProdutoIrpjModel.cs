/*
 * Values are 0, 1 and 2 by order; they are not the numbers that appear in the names.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoIrpjModel
    {
        RevendaCombustiveil_1_6,
        VendaMercadoria_8,
        ServicosGeral_16_ou_32
    }
}
