/*
 * Header of an outgoing fiscal note. It holds identification (species, series, number, document
 * model), issue and entry dates, client, state and country, and situation. It also carries totals
 * for products, freight, insurance, expenses, discounts and the whole note, plus accounting and
 * operation data. Note-level taxes sit in an Imposto, lines in Itens and linked customer orders in
 * PedidosNotaFiscal. NotaFiscalSaidaCfeModel and NotaFiscalSaidaNfceModel each wrap one of these
 * headers.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Common.Domain.Impostos;
using RalsaLia.Common.ValueObjects.Enderecos;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaModel
    {
        /// <summary>
        /// Impostos, Itens and PedidosNotaFiscal start non-null; PresencialComprador keeps its
        /// default value.
        /// </summary>
        public NotaFiscalSaidaModel()
        {
            Impostos = new Imposto();
            Itens = new List<NotaFiscalSaidaItemModel>();
            PedidosNotaFiscal = new List<PedidoClienteNotaFiscalModel>();
        }

        public int NotaFiscalSaidaId { get; set; }

        public int EmpresaId { get; set; }

        public DateTime DataEmisao { get; set; }

        public DateTime DataLancamento { get; set; }

        /// <summary>
        /// Nullable, so a note can carry no cancellation date; MotivoCancelamento holds the reason
        /// as text.
        /// </summary>
        public DateTime? DataCancelamento { get; set; }

        public string Especie { get; set; }

        public string Serie { get; set; }

        public int Numero { get; set; }

        public int ClienteId { get; set; }

        public EstadoSiglaUF UF { get; set; }

        public NotaFiscalSaidaSituacaoModel Situacao { get; set; }

        public int ModeloDocumentoFiscal { get; set; }

        public decimal TotalProdutos { get; set; }

        public decimal Frete { get; set; }

        public decimal Seguro { get; set; }

        public decimal DespesasAcessoriais { get; set; }

        public decimal TotalNotaFiscal { get; set; }

        public int Sistema { get; set; }

        public int FuncionarioId { get; set; }

        public string observacao { get; set; }

        public decimal ValorReceber { get; set; }

        public decimal TotalDesconto { get; set; }

        public decimal TotalBruto { get; set; }

        public decimal CreditoIcmsSimples { get; set; }

        /// <summary>
        /// Typed decimal, unlike FuncionarioId and ClienteId, which are int.
        /// </summary>
        public decimal VendedorId { get; set; }

        public int PaisId { get; set; }

        public decimal DescontoProduto { get; set; }

        public decimal TotalProdutoBruto { get; set; }

        public decimal ValorAproximadoTotal { get; set; }

        public decimal ValorContabil { get; set; }

        public string NaturezaOperacao { get; set; }

        public bool NotaFiscalDevolucao { get; set; }

        /// <summary>
        /// Keeps CFOP as text at note level, while each item stores an int Cfop.
        /// </summary>
        public string CfopString { get; set; }

        public string MotivoCancelamento { get; set; }

        public NotaFiscalSaidaPresencialCompradorModel PresencialComprador { get; set; }

        public Imposto Impostos { get; set; }

        public ICollection<NotaFiscalSaidaItemModel> Itens { get; set; }

        public ICollection<PedidoClienteNotaFiscalModel> PedidosNotaFiscal { get; set; }
    }
}
