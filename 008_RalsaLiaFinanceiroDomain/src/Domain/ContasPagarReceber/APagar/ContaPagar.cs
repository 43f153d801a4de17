/*
 * Represents one payable owed to a supplier, with its amounts, dates, status and a list of payment
 * detail rows. NotaFiscalId is not stored: each read parses it from the pipe-delimited Origem
 * text.
 */
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar
{
    public class ContaPagar
    {
        public ContaPagar()
        {
            // Detalhes starts as an empty list, so detail rows can be added at once.
            Detalhes = new List<ContaPagarDetalhe>();
        }

        public int ContaPagarId { get; set; }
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
        public DateTime? DataPagamento { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorPago { get; set; }
        public int FornecedorId { get; set; }
        public string Documento { get; set; }
        public string NaturezaConta { get; set; }
        public int Sistema { get; set; }
        public int HistoricoId { get; set; }
        public int PlanoContaId { get; set; }
        public ContaPagarSituacao Situacao { get; set; }

        public string Descricao { get; set; }
        public string Observacao { get; set; }

        public ICollection<ContaPagarDetalhe> Detalhes { get; set; }

        private int ObterNotaFiscalIdDoCampoOrigem()
        {
            // A null or empty Origem yields 0 instead of a parse error.
            if (string.IsNullOrEmpty(Origem))
                return 0;

            // Takes the third pipe-separated field, so Origem "A|B|42" gives 42. With fewer than
            // three fields this throws IndexOutOfRangeException, and a non-numeric field throws
            // FormatException; either one surfaces from the NotaFiscalId getter.
            return Int32.Parse(Origem.Split('|')[2]);
        }
    }
}
