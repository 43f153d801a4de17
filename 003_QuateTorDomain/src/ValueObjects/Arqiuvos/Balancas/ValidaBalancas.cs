/*
 * Splits scales into a valid list and an invalid list by each scale's IsValid, enumerating the
 * input once in the constructor.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Balancas
{
    public class ValidaBalancas
    {
        public List<Balanca> BalancasValidos { get; private set; }
        public List<Balanca> BalancasInvalidos { get; private set; }

        public ValidaBalancas(IEnumerable<Balanca> balancasParaValidar)
        {
            Validar(balancasParaValidar);
        }

        private void Validar(IEnumerable<Balanca> balancasValidar)
        {
            // The lists are created before the loop, so an empty input leaves both lists empty
            // rather than null.
            BalancasValidos = new List<Balanca>();
            BalancasInvalidos = new List<Balanca>();

            foreach (var balanca in balancasValidar)
                if (balanca.IsValid())
                    this.BalancasValidos.Add(balanca);
                else
                    BalancasInvalidos.Add(balanca);
        }
    }
}
