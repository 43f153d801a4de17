/*
 * Financial synchronization state of one sale's NFC-e, with its series, number, sale status and
 * sync status. The constructor starts HistoricoErros as an empty list, so errors can be added
 * without a null check; each entry points back through NfceSincronismoFinanceiroId.
 */
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Entities.Nfces
{
    public class NfceSincronismoFinanceiro
    {
        public NfceSincronismoFinanceiro()
        {
            HistoricoErros = new List<NfceSincronismoFinanceiroHistoricoErro>();
        }

        public long NfceSincronismoFinanceiroId { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public long VendaId { get; set; }
        public int SerieNfce { get; set; }
        public int NumeroNfce { get; set; }
        public EnumVendaStatus VendaStatus { get; set; }
        public EnumNfceSincronismoStatus SinconismoStatus { get; set; }
        public ICollection<NfceSincronismoFinanceiroHistoricoErro> HistoricoErros { get; set; }
    }
}
