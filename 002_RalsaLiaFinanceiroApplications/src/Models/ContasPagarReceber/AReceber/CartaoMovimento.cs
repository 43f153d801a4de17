/*
 * Models a card movement and its per-installment items. CartaoMovimentoModel holds the header:
 * card, type, date, installment count, total and credit values, origin, client and status. Its
 * Itens collection holds CartaoMovimentoItemModel entries, each with its own date, credit date,
 * installment value and credit value. An item links back to its header through CartaoMovimentoId
 * and repeats EmpresaId, CartaoId and ClienteId.
 */
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public class CartaoMovimentoItemModel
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

        public CartaoMovimentoItemStatusModel Status { get; set; }
    }

    public class CartaoMovimentoModel
    {
        /// <summary>
        /// Cartao and Itens are created up front so callers can fill card fields or add items
        /// without null checks.
        /// </summary>
        public CartaoMovimentoModel()
        {
            Cartao = new CartaoModel();
            Itens = new List<CartaoMovimentoItemModel>();
        }

        public int CartaoMovimentoId { get; set; }

        public int EmpresaId { get; set; }

        public CartaoModel Cartao { get; set; }

        public CartaoMovimentoTipoModel Tipo { get; set; }

        public DateTime Data { get; set; }

        public int QuantidadeParcelas { get; set; }

        public decimal ValorTotal { get; set; }

        public decimal ValorCredito { get; set; }

        public string Origem { get; set; }

        public int ClienteId { get; set; }

        public CartaoMovimentoStatusModel Status { get; set; }

        public ICollection<CartaoMovimentoItemModel> Itens { get; set; }
    }
}
