/*
 * Holds one product's stock levels within a group and works out how much stock is free from the
 * current and reserved amounts.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoEstoque
    {
        public int ProdutoEstoqueId { get; set; }

        public int ProdutoId { get; set; }

        public int ProdutoGrupoId { get; set; }

        public decimal EstoqueMinimo { get; set; }

        public decimal EstoqueAtual { get; set; }

        public decimal EstoqueMax { get; set; }

        public decimal EstoqueReservado { get; set; }

        /// <summary>
        /// Computed on every read and clamped at zero. For example, Atual 10 and Reservado 4 give
        /// 6, Atual 3 and Reservado 5 give 0, and equal values also give 0.
        /// </summary>
        public decimal EstoqueDisponivel => EstoqueAtual > EstoqueReservado
            ? (EstoqueAtual - EstoqueReservado)
            : 0;

        public string EstoqueLocal { get; set; }
    }
}
