/*
 * One order line: product packaging, quantity, product value, discount, surcharge, other value and
 * line total, tied to its order by PedidoId.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Domain.PedidosCliente
{
    public class PedidoClienteItem
    {
        public PedidoClienteItem()
        {
            // ProdutoEmbalagem starts non-null, so a new line can take packaging data at once.
            ProdutoEmbalagem = new ProdutoEmbalagem();
        }
        public int PedidoClienteItemId { get; set; }
        public int PedidoId { get; set; }
        public int EmpresaId { get; set; }
        public ProdutoEmbalagem ProdutoEmbalagem { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorProduto { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorAcrescimo { get; set; }
        public decimal ValorOutro { get; set; }
        public decimal ValorItem { get; set; }
    }
}
