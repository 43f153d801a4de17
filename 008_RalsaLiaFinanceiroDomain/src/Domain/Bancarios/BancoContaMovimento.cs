/*
 * Records one bank-account entry for a company: amount, date, movement kind and reconciliation
 * state. It also links the entry to a history, a chart-of-accounts entry and a card.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public class BancoContaMovimento
    {
        public BancoContaMovimento()
        {
            // BancoConta, and through its own constructor its Agencia, are created up front, so a
            // freshly built entry has neither a null account nor a null branch.
            BancoConta = new BancoConta();
        }

        public int BancoContaMovimentoId { get; set; }
        public int EmpresaId { get; set; }
        public BancoConta BancoConta { get; set; }
        public string Origem { get; set; }
        public int HistoricoId { get; set; }
        public BancoContaMovimentoTipo Tipo { get; set; }
        public BancoContaMovimentoConciliado Conciliado { get; set; }
        public decimal Valor { get; set; }
        public DateTime Data { get; set; }
        public int Sistema { get; set; }
        public int CartaoId { get; set; }
        public string NaturezaConta { get; set; }
        public int PlanoContaId { get; set; }
    }
}
