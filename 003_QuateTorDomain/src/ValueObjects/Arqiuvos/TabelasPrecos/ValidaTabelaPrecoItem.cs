/*
 * Splits price-table items into a valid list and an invalid list inside the constructor, so
 * callers read the results right after creating the object. As written, every item lands in the
 * valid list and the invalid one stays empty.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Arquivos.Produtos;
using QuateTor.Domain.Validation.Arquivos.TabelasPrecos;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos
{
    public class ValidaTabelaPrecoItem
    {
        //itens de tabela de preço válidos
        public List<TabelaPrecoItem> TabelasPrecosItemValidos { get; private set; }

        //itens de tabela de preço inválidos
        public List<TabelaPrecoItem> TabelasPrecosItemInvalidos { get; private set; }

        public ValidaTabelaPrecoItem(IEnumerable<TabelaPrecoItem> produtosParaValidar)
        {
            Validar(produtosParaValidar);
        }

        private void Validar(IEnumerable<TabelaPrecoItem> TabelasPrecosItemValidar)
        {
            // Fresh lists are created for each instance, and the valid list keeps the input order.
            TabelasPrecosItemValidos = new List<TabelaPrecoItem>();
            TabelasPrecosItemInvalidos = new List<TabelaPrecoItem>();
            
            foreach (var TabelaPrecoItem in TabelasPrecosItemValidar)
            {
                TabelasPrecosItemValidos.Add(TabelaPrecoItem);
            }
        }
    }
}
