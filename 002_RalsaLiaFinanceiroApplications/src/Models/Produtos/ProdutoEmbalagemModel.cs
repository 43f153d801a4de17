/*
 * Ties a ProdutoId and GrupoProdutoId to one EmbalagemModel, with weights, CodigoBarras,
 * ValorVenda and a TipoEntradaSaida. The constructor creates Embalagem first, so its fields can be
 * set at once.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoEmbalagemModel
    {
        public ProdutoEmbalagemModel()
        {
            Embalagem = new EmbalagemModel();
        }

        public int ProdutoId { get; set; }

        public int GrupoProdutoId { get; set; }

        public EmbalagemModel Embalagem { get; set; }

        public decimal PesoBruto { get; set; }

        public decimal PesoLiquido { get; set; }

        public string CodigoBarras { get; set; }

        public decimal ValorVenda { get; set; }

        public ProdutoEmbalagemTipoEntradaSaidaModel TipoEntradaSaida { get; set; }
    }
}
