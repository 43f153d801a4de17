/*
 * Splits cards into a valid list and an invalid list using each card's IsValid, once, in the
 * constructor. Each input card lands in exactly one list, input order is kept, and empty input
 * gives two empty lists.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.CartoesClientes
{
    public class ValidarCartaoCliente
    {
        public List<CartaoCliente> CartoesClientesValidos { get; private set; }
        public List<CartaoCliente> CartoesClientesInvalidos { get; private set; }

        public ValidarCartaoCliente(IEnumerable<CartaoCliente> cartoesClientesParaValidar)
        {
            Validar(cartoesClientesParaValidar);
        }

        /// <summary>
        /// Both lists are recreated before the loop, so they are never null and reflect only the
        /// cards given to the constructor.
        /// </summary>
        private void Validar(IEnumerable<CartaoCliente> cartoesClientesValidar)
        {
            CartoesClientesValidos = new List<CartaoCliente>();
            CartoesClientesInvalidos = new List<CartaoCliente>();

            foreach (var balanca in cartoesClientesValidar)
            {
                if (balanca.IsValid())
                    CartoesClientesValidos.Add(balanca);
                else
                    CartoesClientesInvalidos.Add(balanca);
            }
        }
    }
}
