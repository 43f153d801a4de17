/*
 * A receivable from a customer: dates, amount, target bank account, seller, history and chart
 * entry, plus a ContaReceberSituacao. NotaFiscalId is computed on each read from Origem, with the
 * same parsing ContaPagar uses.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public class ContaReceber
    {
        public int ContaReceberId { get; set; }
        public int EmpresaId { get; set; }

        public int NotaFiscalId
        {
            get
            {
                return ObterNotaFiscalIdDoCampoOrigem();
            }
        }
        public string Origem { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string BancoContaId { get; set; }
        public decimal Valor { get; set; }
        public int ClienteId { get; set; }
        public string Documento { get; set; }
        public string NaturezaConta { get; set; }
        public int Sistema { get; set; }
        public int FuncionarioId { get; set; }
        public int HistoricoId { get; set; }
        public int PlanoContaId { get; set; }
        public ContaReceberSituacao Situacao { get; set; }

        private int ObterNotaFiscalIdDoCampoOrigem()
        {
            // A missing Origem means no linked invoice, so 0 is returned.
            if (string.IsNullOrEmpty(Origem))
                return 0;

            // Origem "X|Y|7" gives 7. With fewer than three pipe fields, or a non-number in the
            // third field, the NotaFiscalId getter throws.
            return Int32.Parse(Origem.Split('|')[2]);
        }
    }
}
