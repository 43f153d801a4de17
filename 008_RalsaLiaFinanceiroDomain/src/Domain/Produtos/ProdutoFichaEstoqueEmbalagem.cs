/*
 * Carries the packaging id, Fator and Quantidade of a stock ledger entry, and validates itself
 * with its own validator in the same way the entry does.
 */
using RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoqueEmbalagens;
using DomainValidation.Validation;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoFichaEstoqueEmbalagem
    {
        public int EmbalagemId { get; set; }
        public decimal Fator { get; set; }
        public decimal Quantidade { get; set; }

        #region Validations

        /// <summary>
        /// Null until IsValid is first called, and overwritten on every later call.
        /// </summary>
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            ValidationResult = new ProdutoFichaEstoqueEmbalagemValidation().Validate(this);
            return ValidationResult.IsValid;
        }

        #endregion
    }
}
