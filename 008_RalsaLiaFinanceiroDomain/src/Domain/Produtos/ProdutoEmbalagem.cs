/*
 * Links a product and group to one Embalagem, along with gross and net weights, a barcode, a sale
 * value and an entry or exit type.
 */
using RalsaLia.Financeiro.Domain.Domain.Common;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoEmbalagem
    {
        /// <summary>
        /// Creates Embalagem so it is never null right after construction.
        /// </summary>
        public ProdutoEmbalagem()
        {
            Embalagem = new Embalagem();
        }

        public int ProdutoId { get; set; }
        public int GrupoProdutoId { get; set; }

        public Embalagem Embalagem { get; set; }

        public decimal PesoBruto { get; set; }
        public decimal PesoLiquido { get; set; }
        public string CodigoBarras { get; set; }

        public decimal ValorVenda { get; set; }

        public ProdutoEmbalagemTipoEntradaSaida TipoEntradaSaida { get; set; }
    }
}
