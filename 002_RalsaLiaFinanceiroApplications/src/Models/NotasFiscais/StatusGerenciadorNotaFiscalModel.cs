/*
 * Records, per company, a status and type for the fiscal note manager, stamped with a
 * HorarioAlteracao time.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais
{
    public class StatusGerenciadorNotaFiscalModel
    {
        public int StatusGerenciadorNotaFiscalId { get; set; }
        public int EmpresaId { get; set; }
        public StatusGerenciadorNotaFiscalStatusModel Status { get; set; }
        public StatusGerenciadorNotaFiscalTipoModel Tipo { get; set; }
        public DateTime HorarioAlteracao { get; set; }
    }
}
