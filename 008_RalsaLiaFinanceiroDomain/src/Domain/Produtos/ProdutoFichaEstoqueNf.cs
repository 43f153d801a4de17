/*
 * Identifies the fiscal document behind a stock entry by its id, Especie, Serie and Numero.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoFichaEstoqueNf
    {
        public int NfId { get; set; }
        public string Especie { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
    }
}
