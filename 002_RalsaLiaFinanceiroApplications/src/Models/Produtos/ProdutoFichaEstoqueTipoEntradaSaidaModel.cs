/*
 * Entry and exit kinds are numbered 0 to 2 in declaration order; Diversos is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoFichaEstoqueTipoEntradaSaidaModel
    {
        ProducaoNoProprioEstabelecimento,
        ProducaoEmOutroEstabelecimento,
        Diversos
    }
}
