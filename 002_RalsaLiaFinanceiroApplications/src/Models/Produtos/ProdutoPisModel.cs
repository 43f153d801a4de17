/*
 * Pis settings in the same shape as ProdutoCofinsModel: entry and exit Cst codes, Aliquota and
 * ConsideraCumulativo.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoPisModel
    {
        public string CstSaida { get; set; }

        public string CstEntrada { get; set; }

        public decimal Aliquota { get; set; }

        public bool ConsideraCumulativo { get; set; }
    }
}
