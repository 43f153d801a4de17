/*
 * Describes a customer order or quote. It holds codes and dates, staff and seller ids, a consumer
 * CPF/CNPJ string, the client record, an amount breakdown, comanda data, status, register type and
 * item lines. The constructor creates Itens and FornecedorCliente so neither starts null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DomainValidation.Validation;
using RalsaLia.Financeiro.Applications.Models.FornecedoresClientes;

namespace RalsaLia.Financeiro.Applications.Models.PedidosCliente
{
    public class PedidoClienteModel
    {
        public PedidoClienteModel()
        {
            Itens = new List<PedidoClienteItemModel>();
            FornecedorCliente = new FornecedorClienteModel();
        }

        public int PedidoClienteId { get; set; }

        public int EmpresaId { get; set; }

        public int CodigoPedido { get; set; }

        public int CodigoOrcamento { get; set; }

        public DateTime DataPedido { get; set; }
        
        public DateTime? DataOrcamento { get; set; }
        
        public int FuncionarioId { get; set; }

        public int VendedorId { get; set; }

        public string CfpCnpjConsumidor { get; set; }

        public FornecedorClienteModel FornecedorCliente { get; set; }

        /// <summary>
        /// ValorSomaItens and ValorTotal are plain stored values. No code here sums Itens or
        /// applies discount, surcharge, other expenses and freight, so callers must keep these
        /// totals in step.
        /// </summary>
        public decimal ValorSomaItens { get; set; }
        
        public decimal ValorDesconto { get; set; }
        
        public decimal ValorAcrescimo { get; set; }
        
        public decimal ValorOutrasDespesas { get; set; }
        
        public decimal ValorFrete { get; set; }
        
        public decimal ValorTotal { get; set; }

        public string Comanda { get; set; }

        public bool EhComanda { get; set; }

        public PedidoClienteStatusModel Status { get; set; }

        public PedidoClienteTipoRegistroModel TipoRegistro { get; set; }

        public ICollection<PedidoClienteItemModel> Itens { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps ValidationResult out of data contract serialization, so it is not
        /// part of the serialized order.
        /// </summary>
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
    }
}
