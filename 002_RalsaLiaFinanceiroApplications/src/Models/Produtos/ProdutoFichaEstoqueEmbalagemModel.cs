/*
 * Embalagem part of ProdutoFichaEstoqueModel: EmbalagemId, Fator and Quantidade, plus a
 * ValidationResult that [IgnoreDataMember] keeps out of data-contract serialization.
 */
using DomainValidation.Validation;
using System.Runtime.Serialization;

namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoFichaEstoqueEmbalagemModel
    {
        public int EmbalagemId { get; set; }

        public decimal Fator { get; set; }

        public decimal Quantidade { get; set; }

        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
    }
}
