/*
 * Per-company defaults that map each payment form to a historico id and, for outgoing entries, to
 * a chart-of-accounts id.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Historicos
{
    public class HistoricoConfiguracao
    {
        public int EmpresaId { get; set; }
        /// <summary>
        /// Saida entries cover Dinheiro, Cartao, Cheque, Troco, Prazo and Boleto. The Boleto
        /// historico property has no Id suffix but belongs with the others.
        /// </summary>
        public int HistoricoSaidaDinheiroId { get; set; }
        public int HistoricoSaidaCartaoId { get; set; }
        public int HistoricoSaidaChequeId { get; set; }
        public int HistoricoSaidaTrocoId { get; set; }
        public int HistoricoSaidaPrazoId { get; set; }
        public int HistoricoSaidaBoleto { get; set; }
        public int PlanoContaDinheiroId { get; set; }
        public int PlanoContaCartaoId { get; set; }
        public int PlanoContaChequeId { get; set; }
        public int PlanoContaTrocoId { get; set; }
        public int PlanoContaPrazoId { get; set; }
        public int PlanoContaBoletoId { get; set; }
        /// <summary>
        /// Entrada has no Troco historico and no matching PlanoConta fields.
        /// </summary>
        public int HistoricoEntradaDinheiroId { get; set; }
        public int HistoricoEntradaCartaoId { get; set; }
        public int HistoricoEntradaChequeId { get; set; }
        public int HistoricoEntradaPrazoId { get; set; }
        public int HistoricoEntradaBoleto { get; set; }
    }
}
