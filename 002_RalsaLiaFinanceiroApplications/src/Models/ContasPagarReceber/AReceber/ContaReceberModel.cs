/*
 * Represents a receivable with dates, amount, bank account, client and accounting references. The
 * note id is not stored; it is read from the pipe-separated Origem string.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public class ContaReceberModel
    {
        public int ContaReceberId { get; set; }

        public int EmpresaId { get; set; }

        /// <summary>
        /// Has no setter and re-reads Origem on every get, so changing Origem changes this value.
        /// </summary>
        public int NotaFiscalId
        {
            get { return ObterNotaFiscalIdDoCampoOrigem(); }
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

        public ContaReceberSituacaoModel Situacao { get; set; }

        private int ObterNotaFiscalIdDoCampoOrigem()
        {
            if (string.IsNullOrEmpty(Origem))
            {
                return 0;
            }

            // Returns the third pipe-separated field, so "A|B|42" gives 42, and a null or empty
            // Origem gives 0. An Origem with fewer than three fields makes the index throw, and a
            // non-numeric third field makes int.Parse throw.
            return int.Parse(Origem.Split('|')[2]);
        }
    }
}
