/*
 * A per-company status of a given type for the invoice manager, stamped with the time it was
 * changed.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais
{
    public class StatusGerenciadorNotaFiscal
    {
        public int StatusGerenciadorNotaFiscalId { get; set; }
        public int EmpresaId { get; set; }
        public StatusGerenciadorNotaFiscalStatus Status { get; set; }
        public StatusGerenciadorNotaFiscalTipo Tipo { get; set; }
        public DateTime HorarioAlteracao { get; set; }
    }
}
