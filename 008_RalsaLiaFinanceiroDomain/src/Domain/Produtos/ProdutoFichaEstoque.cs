/*
 * Represents one stock ledger entry for a product in an empresa. It carries dates, an Nf
 * reference, a packaging and quantity pair, a Cfop, a value and registration types. It checks
 * itself by running ProdutoFichaEstoqueValidation and keeping the result.
 */
using System;
using RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoques;
using DomainValidation.Validation;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoFichaEstoque
    {
        /// <summary>
        /// Creates Nf and Embalagem up front, and Quantidade depends on Embalagem being set.
        /// </summary>
        public ProdutoFichaEstoque()
        {
            Nf = new ProdutoFichaEstoqueNf();
            Embalagem = new ProdutoFichaEstoqueEmbalagem();
        }

        #region Entity

        public int ProdutoFichaEstoqueId { get; set; }

        public long CfeId { get; set; }

        public int EmpresaId { get; set; }

        public int ProdutoGrupoId { get; set; }

        public int ProdutoId { get; set; }

        public DateTime? DataEmissao { get; set; }

        public DateTime? DataLancamento { get; set; }

        public ProdutoFichaEstoqueNf Nf { get; set; }

        public ProdutoFichaEstoqueEmbalagem Embalagem { get; set; }

        public int Cfop { get; set; }

        /// <summary>
        /// Read-only and taken from Embalagem.Quantidade, so the quantity is set through Embalagem.
        /// If Embalagem is replaced with null, this getter throws.
        /// </summary>
        public decimal Quantidade
        {
            get { return Embalagem.Quantidade; }
        }

        public decimal Valor { get; set; }

        public string Observacao { get; set; }

        public ProdutoFichaEstoqueOrigemRegistro OrigemRegistro { get; set; }

        public ProdutoFichaEstoqueTipoRegistro TipoRegistro { get; set; }

        public ProdutoFichaEstoqueTipoEntradaSaida TipoEntradaSaida { get; set; }

        #endregion

        #region Validations

        /// <summary>
        /// Null until IsValid runs, and each call to IsValid replaces it with a new result.
        /// </summary>
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// Validates the current state, keeps the full result for callers that need the errors, and
        /// returns only whether it passed.
        /// </summary>
        public bool IsValid()
        {
            ValidationResult = new ProdutoFichaEstoqueValidation().Validate(this);
            return ValidationResult.IsValid;
        }

        #endregion
    }
}
