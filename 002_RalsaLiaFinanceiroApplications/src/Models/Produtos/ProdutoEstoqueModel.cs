/*
 * Stock figures for a ProdutoId within a ProdutoGrupoId: minimum, current, max, reserved and
 * available quantities, plus EstoqueLocal. EstoqueDisponivel is stored as given and is not
 * computed here.
 */
using DomainValidation.Validation;

namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoEstoqueModel
    {
        public int ProdutoEstoqueId { get; set; }

        public int ProdutoId { get; set; }

        public int ProdutoGrupoId { get; set; }

        public decimal EstoqueMinimo { get; set; }

        public decimal EstoqueAtual { get; set; }

        public decimal EstoqueMax { get; set; }

        public decimal EstoqueReservado { get; set; }

        public string EstoqueLocal { get; set; }

        public decimal EstoqueDisponivel { get; set; }
    }
}
