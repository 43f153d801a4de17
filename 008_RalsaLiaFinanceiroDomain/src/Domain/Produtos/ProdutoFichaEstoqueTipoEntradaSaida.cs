/*
 * Source of a stock-card move: production on site, production at another site, or miscellaneous.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoFichaEstoqueTipoEntradaSaida
    {
        ProducaoNoProprioEstabelecimento = 0,
        ProducaoEmOutroEstabelecimento = 1,
        Diversos = 2
    }
}
