/*
 * Identifies an Nf by NfId plus its Especie, Serie and numeric Numero.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoFichaEstoqueNfModel
    {
        public int NfId { get; set; }

        public string Especie { get; set; }

        public string Serie { get; set; }

        public int Numero { get; set; }
    }
}
