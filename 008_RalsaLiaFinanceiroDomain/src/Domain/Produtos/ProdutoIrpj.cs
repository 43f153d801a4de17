/*
 * IRPJ category of a product: fuel resale, goods sale or general services, coded 0 to 2.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoIrpj
    {
        RevendaCombustiveil_1_6 = 0,
        VendaMercadoria_8 = 1,
        ServicosGeral_16_ou_32 = 2
    }
}
