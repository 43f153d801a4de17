/*
 * One history event for an Nfce, carried in NotaFiscalSaidaNfce.Historico and tied both to that
 * record and to its invoice. Each event has a type, description, time, status and log text.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceHistorico
    {
        public int NotaFiscalSaidaNfceHistoricoId { get; set; }
        public int NotaFiscalSaidaNfceId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public NotaFiscalSaidaNfceHistoricoTipo Tipo { get; set; }
        public string Descricao { get; set; }
        public DateTime DataHora { get; set; }
        public NotaFiscalSaidaNfceHistoricoStatus Status { get; set; }
        public string LogEvento { get; set; }

    }
}
