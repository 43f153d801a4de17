/*
 * Stores, per company, which history entry and which chart-of-accounts entry to use for each
 * payment form. The Saida group covers cash, card, check, change, term and boleto. The Entrada
 * group covers the same forms except change.
 */
namespace RalsaLia.Financeiro.Applications.Models.Historicos
{
    public class HistoricoConfiguracaoModel
    {
        public int EmpresaId { get; set; }

        public int HistoricoSaidaDinheiroId { get; set; }

        public int HistoricoSaidaCartaoId { get; set; }

        public int HistoricoSaidaChequeId { get; set; }

        public int HistoricoSaidaTrocoId { get; set; }

        public int HistoricoSaidaPrazoId { get; set; }
        /// <summary>
        /// Named without the Id suffix, as is HistoricoEntradaBoleto, so name-based mapping must
        /// use these exact names.
        /// </summary>
        public int HistoricoSaidaBoleto { get; set; }

        public int PlanoContaDinheiroId { get; set; }
        public int PlanoContaCartaoId { get; set; }
        public int PlanoContaChequeId { get; set; }
        public int PlanoContaTrocoId { get; set; }
        public int PlanoContaPrazoId { get; set; }
        public int PlanoContaBoletoId { get; set; }

        public int HistoricoEntradaDinheiroId { get; set; }
        public int HistoricoEntradaCartaoId { get; set; }
        public int HistoricoEntradaChequeId { get; set; }
        public int HistoricoEntradaPrazoId { get; set; }
        public int HistoricoEntradaBoleto { get; set; }
    }
}
