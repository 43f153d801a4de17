/*
 * Confirmation of a registration, with expiry and confirmation timestamps and the confirming
 * operator, which the constructor initializes empty.
 */
using System;
using QuateTor.Domain.Entities.Operadores;

namespace QuateTor.Domain.Entities.Geral
{
    public class RegistroConfirmacao
    {
        public RegistroConfirmacao()
        {
            Operador = new Operador();
        }

        public long RegistroConfirmacaoId { get; set; }
        public DateTime DataExpiracao { get; set; }
        public DateTime DatahoraConfirmacao { get; set; }
        public Operador Operador { get; set; }
    }
}
