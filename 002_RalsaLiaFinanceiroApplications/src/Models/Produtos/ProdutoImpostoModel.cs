/*
 * Groups five tax blocks: Ipi, IcmsInterno, IcmsExterno, Pis and Cofins. The constructor creates
 * each one, so a new instance never starts with a null block, though a setter can still replace
 * one with null.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoImpostoModel
    {
        public ProdutoImpostoModel()
        {
            Ipi = new ProdutoIpiModel();
            IcmsInterno = new ProdutoIcmsInternoModel();
            IcmsExterno = new ProdutoIcmsExternoModel();
            Pis = new ProdutoPisModel();
            Cofins = new ProdutoCofinsModel();
        }
        public ProdutoIpiModel Ipi { get; set; }

        public ProdutoIcmsInternoModel IcmsInterno { get; set; }

        public ProdutoIcmsExternoModel IcmsExterno { get; set; }

        public ProdutoPisModel Pis { get; set; }

        public ProdutoCofinsModel Cofins { get; set; }
    }
}
