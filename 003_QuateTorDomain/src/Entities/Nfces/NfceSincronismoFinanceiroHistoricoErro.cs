/*
 * One timestamped error description logged against a financial synchronization record through
 * NfceSincronismoFinanceiroId.
 */
using System;

namespace QuateTor.Domain.Entities.Nfces
{
    public class NfceSincronismoFinanceiroHistoricoErro
    {
        public long NfceSincronismoFinanceiroHistoricoErroId { get; set; }
        public long NfceSincronismoFinanceiroId { get; set; }
        public DateTime DataHora { get; set; }
        public string Descricao { get; set; }
    }
}
