/*
 * Registration record: application id, registration number, demonstration value and expiry date.
 */
using System;

namespace QuateTor.Domain.Entities.Geral
{
    public class Registro
    {
        public int AplicacaoId { get; set; }
        public string NumeroRegistro { get; set; }
        public int Demonstracao { get; set; }
        public DateTime DataVencimento { get; set; }
    }
}
