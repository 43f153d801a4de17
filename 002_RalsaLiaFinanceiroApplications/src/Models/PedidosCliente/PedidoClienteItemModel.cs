/*
 * One line of a customer order: the ProdutoEmbalagem, quantity, product value, discount,
 * surcharge, other amount and item value. The constructor creates ProdutoEmbalagem so it is
 * non-null. Nothing here computes ValorItem from the other amounts.
 */
using RalsaLia.Financeiro.Applications.Models.Produtos;

namespace RalsaLia.Financeiro.Applications.Models.PedidosCliente
{
    public class PedidoClienteItemModel
    {
        public PedidoClienteItemModel()
        {
            ProdutoEmbalagem = new ProdutoEmbalagemModel();
        }

        public int PedidoClienteItemId { get; set; }

        public int PedidoId { get; set; }

        public int EmpresaId { get; set; }

        public ProdutoEmbalagemModel ProdutoEmbalagem { get; set; }

        public decimal Quantidade { get; set; }
       
        public decimal ValorProduto { get; set; }

        public decimal ValorDesconto { get; set; }

        public decimal ValorAcrescimo { get; set; }

        public decimal ValorOutro { get; set; }

        public decimal ValorItem { get; set; }
    }
}
