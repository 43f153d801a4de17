/*
 * One price-table entry giving a packaging and a value for a product.
 */
using System.Runtime.Serialization;
using QuateTor.Domain.Entities.Produtos;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.TabelasPreco
{
    public class TabelaPrecoItem
    {
        public TabelaPrecoItem()
        {
            // Each new item builds a fresh Produto and TabelaPreco, and that TabelaPreco's own
            // empty Itens list does not contain this item.
            Produto = new Produto();
            TabelaPreco = new TabelaPreco();
        }

        public long TabelaPrecoItemId { get; set; }
        public TabelaPreco TabelaPreco { get; set; }
        public string Embalagem { get; set; }
        public Produto Produto { get; set; }
        public decimal Valor { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            return true;
        }

        public override string ToString()
        {
            // "N" follows the current culture; in en-US this gives, for example, "Varejo - UN
            // 1,234.50".
            return TabelaPreco.Descricao + " - " + Embalagem + " " + Valor.ToString("N");
        }
    }
}
