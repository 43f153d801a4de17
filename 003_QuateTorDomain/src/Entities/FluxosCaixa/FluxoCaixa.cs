/*
 * One cash-flow movement at a PDV by an operator, with its type, payment form, amount and the
 * amount checked against it (ValorConferido). UtilizadoEmFechamento flags whether the movement was
 * taken into a closing. The constructor fills Pdv, Operador, FormaPagamento and
 * FluxoCaixaFechamento with empty objects, so nested ids can be read without null checks until
 * they are replaced. ValidationResult is only stored here; nothing in this class sets it.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using System;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class FluxoCaixa
    {
        public FluxoCaixa()
        {
            Pdv = new Pdv();
            Operador = new Operador();
            FormaPagamento = new FormaPagamento();
            FluxoCaixaFechamento = new FluxoCaixaFechamento();
        }

        public long FluxoCaixaId { get; set; }
        public Pdv Pdv { get; set; }
        public Operador Operador { get; set; }
        public FluxoCaixaFechamento FluxoCaixaFechamento { get; set; }
        public DateTime DataHora { get; set; }
        public EnumTipoFluxoCaixa TipoFluxoCaixa { get; set; }
        public FormaPagamento FormaPagamento { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorConferido { get; set; }
        public bool UtilizadoEmFechamento { get; set; }
        public string Observacao { get; set; }
        public ValidationResult ValidationResult { get; set; }
    }
}
