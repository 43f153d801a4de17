/*
 * Cash closing stamped with a date-time, operator and PDV; the constructor creates empty Operador
 * and Pdv so both start non-null.
 */
using QuateTor.Domain.Entities.Operadores;
using System;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class FluxoCaixaFechamento
    {
        public FluxoCaixaFechamento()
        {
            Operador = new Operador();
            Pdv = new Pdv();
        }
        public long FluxoCaixaFechamentoId { get; set; }
        public DateTime DataHora { get; set; }
        public Operador Operador { get; set; }
        public Pdv Pdv { get; set; }
    }
}
