/*
 * Models a received check. ChequeRecebidoModel wraps the raw check data in a ChequeModel and adds
 * the client, origin, status, contact and note. It holds a single ChequeRecebidoHistoricoModel,
 * which records a dated description keyed by ChequeId.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public class ChequeRecebidoHistoricoModel
    {
        public int ChequeRecebidoHistoricoId { get; set; }

        public int EmpresaId { get; set; }

        public int ChequeId { get; set; }

        public DateTime DataRegistro { get; set; }

        public string Descricao { get; set; }
    }

    public class ChequeRecebidoModel
    {
        /// <summary>
        /// Cheque and Historico start as empty instances, so a new model never has them null;
        /// Historico is one entry, not a list.
        /// </summary>
        public ChequeRecebidoModel()
        {
            Cheque = new ChequeModel();
            Historico = new ChequeRecebidoHistoricoModel();
        }

        public int ChequeRecebidoId { get; set; }

        public int EmpresaId { get; set; }

        public ChequeModel Cheque { get; set; }

        public string Origem { get; set; }

        public int ClienteId { get; set; }

        public string NomeCliente { get; set; }

        public ChequeRecebidoStatusModel Status { get; set; }

        public string Contato { get; set; }

        public string Observacao { get; set; }

        public ChequeRecebidoHistoricoModel Historico { get; set; }
    }
}
