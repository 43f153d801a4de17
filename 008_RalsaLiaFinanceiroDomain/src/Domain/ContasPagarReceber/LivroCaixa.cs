/*
 * Cash-book entry for a company: a dated decimal amount with a historico id, an origin, a system
 * code, a complement text and an account number held as text.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber
{
    public class LivroCaixa
    {
        #region Propriedades

        public int LivroCaixaId { get; set; }
        public int EmpresaId { get; set; }
        public int HistoricoId { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public string Origem { get; set; }
        public int Sistema { get; set; }
        public string Complemento { get; set; }
        public string NConta { get; set; }

        #endregion
    }
}
