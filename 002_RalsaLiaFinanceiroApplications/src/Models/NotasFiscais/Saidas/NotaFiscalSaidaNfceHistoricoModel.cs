/*
 * Records one event in an NFC-e's history: type, description, timestamp, status and raw log text.
 * It is keyed to both the NFC-e id and the outgoing note id.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceHistoricoModel
    {
        public int NotaFiscalSaidaNfceHistoricoId { get; set; }
        public int NotaFiscalSaidaNfceId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public NotaFiscalSaidaNfceHistoricoTipoModel Tipo { get; set; }
        public string Descricao { get; set; }
        public DateTime DataHora { get; set; }
        public NotaFiscalSaidaNfceHistoricoStatusModel Status { get; set; }
        public string LogEvento { get; set; }
    }
}
