/*
 * Splits bank accounts into a valid list and an invalid list using each account's IsValid, once,
 * in the constructor. Each input account lands in exactly one list, in input order, and empty
 * input gives two empty lists.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.BancoContas
{
    public class ValidaBancoConta
    {
        /// <summary>
        /// Both lists are created during construction, so neither is ever null afterwards.
        /// </summary>
        public List<BancoConta> BancoContasValidos { get; private set; }
        public List<BancoConta> BancoContasInvalidos { get; private set; }

        public ValidaBancoConta(IEnumerable<BancoConta> balancasParaValidar)
        {
            Validar(balancasParaValidar);
        }

        private void Validar(IEnumerable<BancoConta> bancoContasValidar)
        {
            BancoContasValidos = new List<BancoConta>();
            BancoContasInvalidos = new List<BancoConta>();

            foreach (var bancoConta in bancoContasValidar)
            {
                if (bancoConta.IsValid())
                    BancoContasValidos.Add(bancoConta);
                else
                    BancoContasInvalidos.Add(bancoConta);
            }
        }
    }
}
