/*
 * Which moves a product package applies to: both, incoming only, or outgoing only.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoEmbalagemTipoEntradaSaida
    {
        EntradasSaidas = 0,
        Entradas = 1,
        Saidas = 2
    }
}
