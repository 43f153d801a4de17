/*
 * Groups a product's Ipi, internal and external Icms, Pis and Cofins settings. The constructor
 * creates all five, so callers can set nested fields on a new instance without null checks.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoImposto
    {
        public ProdutoImposto()
        {
            this.Ipi = new ProdutoIpi();
            this.IcmsInterno = new ProdutoIcmsInterno();
            this.IcmsExterno = new ProdutoIcmsExterno();
            this.Pis = new ProdutoPis();
            this.Cofins = new ProdutoCofins();
        }

        public ProdutoIpi Ipi { get; set; }
        public ProdutoIcmsInterno IcmsInterno { get; set; }
        public ProdutoIcmsExterno IcmsExterno { get; set; }
        public ProdutoPis Pis { get; set; }
        public ProdutoCofins Cofins { get; set; }
    }
}
