/*
 * A card transaction for a customer: debit or credit kind, date, instalment count, total, credited
 * amount and fee, plus a header Status. Its item rows are held in Itens.
 */
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public class CartaoMovimento
    {
        public CartaoMovimento()
        {
            // Cartao and Itens are created empty, so a new movement can be filled and its items
            // added without null checks.
            Cartao = new Cartao();
            Itens = new List<CartaoMovimentoItem>();
        }

        public int CartaoMovimentoId { get; set; }
        public int EmpresaId { get; set; }
        public Cartao Cartao { get; set; }
        public CartaoMovimentoTipo Tipo { get; set; }
        public DateTime Data { get; set; }
        public int QuantidadeParcelas { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorCredito { get; set; }
        public decimal ValorTaxa { get; set; }
        public string Origem { get; set; }
        public int ClienteId { get; set; }
        public CartaoMovimentoStatus Status { get; set; }

        public ICollection<CartaoMovimentoItem> Itens { get; set; } 
    }
}
