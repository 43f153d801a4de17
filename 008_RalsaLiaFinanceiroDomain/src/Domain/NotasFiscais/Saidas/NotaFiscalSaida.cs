/*
 * Outgoing invoice header: identity (species, series, number), dates, customer and state, status,
 * totals and a tax summary, plus its items and the customer orders linked to it.
 * NotaFiscalSaidaCfe and NotaFiscalSaidaNfce each wrap one of these. The header and items are
 * therefore shared by both document kinds, while each wrapper holds its own transmission data.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Common.Domain.Impostos;
using RalsaLia.Common.ValueObjects.Enderecos;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaida
    {
        #region Construtores

        public NotaFiscalSaida()
        {
            // Impostos, Itens and PedidosNotaFiscal start non-null, so a new invoice can take
            // items and order links at once.
            Impostos = new Imposto();
            Itens = new List<NotaFiscalSaidaItem>();
            PedidosNotaFiscal = new List<PedidoClienteNotaFiscal>();
        }

        #endregion

        #region Propriedades

        public int NotaFiscalSaidaId { get; set; }
        public int EmpresaId { get; set; }
        public DateTime DataEmisao { get; set; }
        public DateTime DataLancamento { get; set; }
        /// <summary>
        /// Nullable, unlike the emission and posting dates, so an invoice can exist without a
        /// cancellation date.
        /// </summary>
        public DateTime? DataCancelamento { get; set; }
        public string Especie { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public int ClienteId { get; set; }
        public EstadoSiglaUF UF { get; set; }
        public NotaFiscalSaidaSituacao Situacao { get; set; }
        public int ModeloDocumentoFiscal { get; set; }
        public decimal TotalProdutos { get; set; }
        public decimal Frete { get; set; }
        public decimal Seguro { get; set; }
        public decimal DespesasAcessoriais { get; set; }
        public decimal TotalNotaFiscal { get; set; }
        public int Sistema { get; set; }
        public int FuncionarioId { get; set; }
        public String observacao { get; set; }
        public decimal ValorReceber { get; set; }
        public decimal TotalDesconto { get; set; }
        public decimal TotalBruto { get; set; }
        public decimal CreditoIcmsSimples { get; set; }
        public decimal VendedorId { get; set; }
        public int PaisId { get; set; }
        public decimal DescontoProduto { get; set; }
        public decimal TotalProdutoBruto { get; set; }
        public decimal ValorAproximadoTotal { get; set; }
        public decimal ValorContabil { get; set; }
        public string NaturezaOperacao { get; set; }
        public bool NotaFiscalDevolucao { get; set; }
        /// <summary>
        /// CFOP is kept as text on the header, while each NotaFiscalSaidaItem has its own integer
        /// Cfop.
        /// </summary>
        public string CfopString { get; set; }
        public string MotivoCancelamento { get; set; }
        public NotaFiscalSaidaPresencialComprador PresencialComprador { get; set; }

        /// <summary>
        /// Note-level tax totals, separate from the Imposto held by each item.
        /// </summary>
        public Imposto Impostos { get; set; }

        public ICollection<NotaFiscalSaidaItem> Itens { get; set; }
        public ICollection<PedidoClienteNotaFiscal> PedidosNotaFiscal { get; set; }

        #endregion
    }
}
