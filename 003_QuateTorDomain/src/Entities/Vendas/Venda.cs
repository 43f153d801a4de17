/*
 * Models one sale: its header data, emitter and recipient snapshots, CF-e and NFC-e parts, items,
 * payments and orders, with validation and totals computed from the items. The constructor creates
 * every related object and collection, so a newly built sale can be summed and validated without
 * null checks. Discount, surcharge and "other" values are set through methods that validate the
 * sale first and assign only when validation passes. Some totals count only items flagged Ativo,
 * while others include every item, so pick the sum that matches the figure needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Vendas.Vendas;

namespace QuateTor.Domain.Entities.Vendas
{
    public class Venda
    {
        /// <summary>
        /// Every reference property starts filled, so the Itens-based sums return 0 on a new sale
        /// instead of failing.
        /// </summary>
        public Venda()
        {
            Empresa = new Empresa();
            Operador = new Operador();
            Vendedor = new Operador();
            Cliente = new Cliente();
            Emitente = new VendaEmitente();
            VendaCfe = new VendaCfe();
            VendaNfce = new VendaNfce();
            Destinatario=new VendaDestinatario();
            Itens = new List<VendaItem>();
            Pagamentos=new List<Pagamento>();
            Pedidos = new List<VendaPedido>();
        }

        public long VendaId { get; set; }
        public DateTime DataEmissao { get; set; }
        public Empresa Empresa { get; set; }
        public long FluxoCaixaFechamentoId { get; set; }
        public Cliente Cliente { get; set; }
        public Operador Operador { get; set; }
        public Operador Vendedor { get; set; }
        public long NumeroVenda { get; set; }
        public EnumVendaStatus Status { get; set; }
        public string ConsumidorCpfCnpj { get; set; }     
        public VendaEmitente Emitente { get; set; }    
        public VendaDestinatario Destinatario { get; set; }    
        public VendaCfe VendaCfe { get; set; }    
        public VendaNfce VendaNfce { get; set; }    
        public ICollection<VendaItem> Itens { get; set; }
        public ICollection<Pagamento> Pagamentos { get; set; }
        public ICollection<VendaPedido> Pedidos { get; set; }
        public decimal ValorAcrescimo { get; private set; }
        public decimal ValorDesconto { get; private set; }
        public decimal ValorOutro { get; set; }
        public int PdvId { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization. It is filled by IsValid, so read it only
        /// after calling IsValid.
        /// </summary>
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// Runs VendaValidation on the whole sale and stores the result, so callers can inspect the
        /// errors after a false return.
        /// </summary>
        public bool IsValid()
        {
            ValidationResult = new VendaValidation().Validate(this);
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// The validator checks the sale as it stands before the change, not the amount passed in.
        /// The result is returned whether or not the value was applied.
        /// </summary>
        public ValidationResult DefinirValorDesconto(decimal valorDesconto)
        {
            var validate = new VendaDefinirDescontoValidation().Validate(this);
            if (validate.IsValid)
                ValorDesconto = valorDesconto;

            return validate;
        }

        /// <summary>
        /// Uses the same validate-then-assign pattern as DefinirValorDesconto, with the same
        /// validator.
        /// </summary>
        public ValidationResult DefinirValorAcrescimo(decimal valorAcrescimo)
        {
            var validate = new VendaDefinirDescontoValidation().Validate(this);
            if (validate.IsValid)
                ValorAcrescimo = valorAcrescimo;

            return validate;
        }

        /// <summary>
        /// Uses the same validate-then-assign pattern, although ValorOutro also has a public setter
        /// that skips it.
        /// </summary>
        public ValidationResult DefinirValorOutro(decimal valorOutro)
        {
            var validate = new VendaDefinirDescontoValidation().Validate(this);
            if (validate.IsValid)
                ValorOutro = valorOutro;

            return validate;
        }
        /// <summary>
        /// Only active items count. With no items, or none active, the result is 0.
        /// </summary>
        public decimal ObterSomaDoValorItem()
        {
            return Itens.Where(x => x.Ativo).Sum(x => x.ValorItem);
        }

        public decimal ObterSomaDoValorItemComSomaDoDescontoRatiado()
        {
            // Each active item's value already holds its apportioned discount and surcharge: 100
            // with 5 discount and 2 surcharge gives 97.
            return Itens.ToList().FindAll(x => x.Ativo)
                .Sum(x => x.ValorItem);
        }

        /// <summary>
        /// Merges payments that share a FormaPagamento into new Pagamento objects holding summed
        /// amounts. For example, cash payments of 10 and 15 become one cash payment with ValorPago
        /// 25. Fields other than these four keep their defaults.
        /// </summary>
        public ICollection<Pagamento> ObterPagamentosAgrupados()
        {
            return Pagamentos.ToList().GroupBy(g => new { g.FormaPagamento })
                .Select(i => new Pagamento
                {
                    FormaPagamento = i.Key.FormaPagamento,
                    ValorPago = i.Sum(s => s.ValorPago),
                    ValorInformado = i.Sum(s => s.ValorInformado),
                    ValorTroco = i.Sum(s => s.ValorTroco)
                }).ToList();
        }

        /// <summary>
        /// Counts every item, active or not. An item with a 5 discount and a 3 apportioned discount
        /// adds 8.
        /// </summary>
        public decimal ObterSomaDosDescontosDosItens()
        {
            return Itens.Sum(x => x.ValorDesconto + x.ValorDescontoRatiado);
        }

        public decimal ObterSomaDosAcrescimosDosItens()
        {
            return Itens.Sum(x => x.ValorAcrescimo + x.ValorAcrescimoRatiado);
        }

        public decimal ObterSomaDoDescontoDoItemDosItens()
        {
            return Itens.Sum(x => x.ValorDesconto);
        }

        public decimal ObterSomaDoDescontoRatiadoDoItemDosItens()
        {
            return Itens.Sum(x => x.ValorDescontoRatiado);
        }

        public decimal ObterSomaDoAcrescimoDoItemDosItens()
        {
            return Itens.Sum(x => x.ValorAcrescimo);
        }
        
        public decimal ObterSomaDoAcrescimoRatiadoDoItemDosItens()
        {
            return Itens.Sum(x => x.ValorAcrescimoRatiado);
        }

        /// <summary>
        /// Adds unit prices without multiplying by quantity. For the gross total, use
        /// ObterSomaDoValorBrutoDosItens.
        /// </summary>
        public decimal ObterSomaDoValorUnitarioDosItens()
        {
            return Itens.Sum(x => x.ValorUnitario);
        }

        /// <summary>
        /// Calls ObterValorAproximado on each item and adds up the ValorTotal of each result.
        /// </summary>
        public decimal ObterSomaDoValorAproximadoDosItens()
        {
            return Itens.Sum(x => x.ObterValorAproximado().ValorTotal);
        }

        /// <summary>
        /// Unit price times quantity over all items, including inactive ones. For example, 2 × 3.50
        /// plus 1 × 4.00 gives 11.00.
        /// </summary>
        public decimal ObterSomaDoValorBrutoDosItens()
        {
            return Itens.Sum(x => x.ValorUnitario * x.Quantidade);
        }

        /// <summary>
        /// Uses an exact string match on the product code and counts only active items.
        /// </summary>
        public decimal ObterSomaDasQuantidadesPorProdutoCodigo(string codigoProduto)
        {
            return Itens.Where(x => x.Produto.Codigo == codigoProduto && x.Ativo).Sum(x => x.Quantidade);
        }
    }
}
