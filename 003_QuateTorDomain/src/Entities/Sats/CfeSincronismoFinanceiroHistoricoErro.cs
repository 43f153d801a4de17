/*
 * One error entry for a financial sync record, with its parent id, timestamp and description.
 */
using System;

namespace QuateTor.Domain.Entities.Sats
{
    public class CfeSincronismoFinanceiroHistoricoErro
    {
        public long CfeSincronismoFinanceiroHistoricoErroId { get; set; }
        public long CfeSincronismoFinanceiroId { get; set; }
        public DateTime DataHora { get; set; }
        public string Descricao { get; set; }
    }
}
