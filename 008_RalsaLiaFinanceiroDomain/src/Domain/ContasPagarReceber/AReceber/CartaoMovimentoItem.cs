/*
 * One item row of a card movement, linked back by CartaoMovimentoId and CartaoId. It has its own
 * date, credit date, parcel value and credited value, a MovimentoBancariaId link, and a Normal or
 * Cancelado status.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public class CartaoMovimentoItem
    {
        public int CartaoMovimentoItemId { get; set; }
        public int EmpresaId { get; set; }
        public int CartaoId { get; set; }
        public int CartaoMovimentoId { get; set; }
        public DateTime Data { get; set; }
        public DateTime DataCredito { get; set; }
        public decimal ValorParcela { get; set; }
        public decimal ValorCredito { get; set; }
        public int ClienteId { get; set; }
        public int MovimentoBancariaId { get; set; }
        public CartaoMovimentoItemStatus Status { get; set; }
    }
}
