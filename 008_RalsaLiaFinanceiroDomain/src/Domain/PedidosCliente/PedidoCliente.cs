/*
 * Customer order or quote: codes, dates, staff, consumer document, client, money totals,
 * point-of-sale tab data, status, record type and items.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using DomainValidation.Validation;

namespace RalsaLia.Financeiro.Domain.Domain.PedidosCliente
{
    public class PedidoCliente
    {
        /// <summary>
        /// Items start as an empty list and FornecedorCliente as a new object, so neither is null
        /// on a new order.
        /// </summary>
        public PedidoCliente()
        {
            this.Itens = new List<PedidoClienteItem>();
            this.FornecedorCliente = new FornecedorCliente();
        }

        public int PedidoClienteId { get; set; }
        public int EmpresaId { get; set; }
        public int CodigoPedido { get; set; }
        public int CodigoOrcamento { get; set; }
        public DateTime DataPedido { get; set; }
        /// <summary>
        /// Nullable, unlike DataPedido, so an order can have no quote date.
        /// </summary>
        public DateTime? DataOrcamento { get; set; }
        public int FuncionarioId { get; set; }
        public int VendedorId { get; set; }
        public string CfpCnpjConsumidor { get; set; }
        public FornecedorCliente FornecedorCliente { get; set; }
        
        #region Valores

        /// <summary>
        /// Totals are plain stored values; nothing in this class derives ValorTotal from the items
        /// or the other amounts.
        /// </summary>
        public decimal ValorSomaItens { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorAcrescimo { get; set; }
        public decimal ValorOutrasDespesas { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorTotal { get; set; }

        #endregion

        #region PDV

        public string Comanda { get; set; }
        /// <summary>
        /// EhComanda is a separate flag beside the Comanda text; the class does not derive one from
        /// the other.
        /// </summary>
        public bool EhComanda { get; set; }

        #endregion
        public PedidoClienteStatus Status { get; set; }
        public PedidoClienteTipoRegistro TipoRegistro { get; set; }

        public ICollection<PedidoClienteItem> Itens { get; set; }

        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            return true;
        }
    }
}
