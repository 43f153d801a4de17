/*
 * One payment on a sale: when it happened, which operator took it, the payment method, and the
 * amounts paid, informed and returned as change (ValorTroco). Cheque and customer-card details
 * hang off it, along with an optional due date and a status. The constructor creates all six
 * nested objects, so they start non-null. Venda and ValidationResult carry IgnoreDataMember, so
 * data-contract serializers skip them; skipping Venda keeps the sale back-reference out of
 * serialized payments.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.FluxosCaixa.Pagamentos;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System;
using System.Runtime.Serialization;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class Pagamento
    {
        public Pagamento()
        {
            Venda = new Venda();
            Operador = new Operador();
            FormaPagamento = new FormaPagamento();
            CredenciadoraCartao = new CredenciadoraCartao();
            Cheque = new Cheque();
            PagamentoCartaoCliente = new PagamentoCartaoCliente();
        }

        public long PagamentoId { get; set; }
        [IgnoreDataMember]
        public Venda Venda { get; set; }
        public long FluxoCaixaFechamentoId { get; set; }
        public DateTime DataHora { get; set; }
        public Operador Operador { get; set; }
        public FormaPagamento FormaPagamento { get; set; }
        public CredenciadoraCartao CredenciadoraCartao { get; set; }
        public decimal ValorPago { get; set; }
        public decimal ValorInformado { get; set; }
        public decimal ValorTroco { get; set; }
        public Cheque Cheque { get; set; }
        public PagamentoCartaoCliente PagamentoCartaoCliente { get; set; }
        public DateTime? DataVencimento { get; set; }
        public EnumPagamentoStatus Status { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
    }
}
