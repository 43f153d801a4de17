/*
 * A dated text note about a received cheque, tied to it by ChequeId and EmpresaId.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public class ChequeRecebidoHistorico
    {
        public int ChequeRecebidoHistoricoId { get; set; }
        public int EmpresaId { get; set; }
        public int ChequeId { get; set; }
        public DateTime DataRegistro { get; set; }
        public string Descricao { get; set; }
    }
}
