/*
 * Plain cheque data; an unset DataPredatado is null, while an unset DataEntrega holds
 * DateTime.MinValue, since only the former is nullable.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber
{
    public class Cheque
    {
        public int CodigoBanco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        public string NumeroCheque { get; set; }
        public decimal Valor { get; set; }
        public DateTime DataEntrega { get; set; }
        public DateTime? DataPredatado { get; set; }
    }
}
