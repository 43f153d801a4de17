/*
 * Tracks one sale's CF-e number and session through a financial sync status and keeps a history of
 * error entries.
 */
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Entities.Sats
{
    public class CfeSincronismoFinanceiro
    {
        public CfeSincronismoFinanceiro()
        {
            // Starts with an empty error list so entries can be added right away; the public
            // setter can still replace it.
            HistoricoErros = new List<CfeSincronismoFinanceiroHistoricoErro>();
        }

        public long CfeSincronismoFinanceiroId { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public long VendaId { get; set; }
        public int NumeroCfe { get; set; }
        public int SessaoCfe { get; set; }
        public EnumVendaStatus VendaStatus { get; set; }
        public EnumCfeSincronismoStatus SinconismoStatus { get; set; }

        public ICollection<CfeSincronismoFinanceiroHistoricoErro> HistoricoErros { get; set; }
    }
}
