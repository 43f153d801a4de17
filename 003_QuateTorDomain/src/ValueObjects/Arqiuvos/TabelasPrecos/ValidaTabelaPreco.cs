/*
 * Splits price tables into a valid list and an invalid list inside the constructor, so both lists
 * are ready once the object exists. As written, every table goes to the valid list and the invalid
 * list stays empty.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Arquivos.Produtos;
using QuateTor.Domain.Validation.Arquivos.TabelasPrecos;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos
{
    public class ValidaTabelaPreco
    {
        //tabelas de preço válidas
        public List<TabelaPreco> TabelasPrecosValidos { get; private set; }

        //tabelas de preço inválidas
        public List<TabelaPreco> TabelasPrecosInvalidos { get; private set; }

        public ValidaTabelaPreco(IEnumerable<TabelaPreco> produtosParaValidar)
        {
            Validar(produtosParaValidar);
        }

        private void Validar(IEnumerable<TabelaPreco> TabelasPrecosValidar)
        {
            // Both lists are created anew on each run and hold the same table objects that were
            // passed in, in input order.
            TabelasPrecosValidos = new List<TabelaPreco>();
            TabelasPrecosInvalidos = new List<TabelaPreco>();
            
            foreach (var TabelaPreco in TabelasPrecosValidar)
            {
                TabelasPrecosValidos.Add(TabelaPreco);
            }
        }
    }
}
