/*
 * One payment entry against a payable, tied back by ContaPagarId and EmpresaId. It records how the
 * payment was made (ContaPagarDetalheTipo), when, how much, and the document and history used.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar
{
    public class ContaPagarDetalhe
    {
        public int ContaPagarDetalheId { get; set; }
        public int ContaPagarId { get; set; }
        public int EmpresaId { get; set; }
        public string Origem { get; set; }
        public ContaPagarDetalheTipo Tipo { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public string Documento { get; set; }
        public int HistoricoId { get; set; }
        public int Sistema { get; set; }
    }
}
