/*
 * Splits a set of operators into valid and invalid lists by each one's IsValid result, keeping
 * their input order.
 */
using QuateTor.Domain.Entities.Operadores;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Operadores
{
    public class ValidaOperadores
    {
        public List<Operador> OperadoresValidos { get; private set; }
        public List<Operador> OperadoresInvalidos { get; private set; }

        public ValidaOperadores(IEnumerable<Operador> operadoresParaValidar)
        {
            Validar(operadoresParaValidar);
        }

        /// <summary>
        /// Both lists are created fresh and the input is enumerated exactly once, so a lazy source
        /// is decoded only once and each operator lands in exactly one list.
        /// </summary>
        private void Validar(IEnumerable<Operador> operadoresValidar)
        {
            OperadoresValidos = new List<Operador>();
            OperadoresInvalidos = new List<Operador>();

            foreach (var Operador in operadoresValidar)
            {
                if (Operador.IsValid())
                {
                    OperadoresValidos.Add(Operador);
                }
                else
                {
                    OperadoresInvalidos.Add(Operador);
                }
            }
        }
    }
}
