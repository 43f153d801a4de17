/*
 * One ProdutoFichaEstoque record for an EmpresaId, ProdutoGrupoId and ProdutoId. It combines two
 * dates, a nested Nf reference, a nested Embalagem quantity, Cfop, Valor, Observacao and three
 * classifying fields. The constructor creates Nf and Embalagem up front, so a new instance can be
 * filled field by field without null checks. ValidationResult is excluded from data-contract
 * serialization.
 */
using DomainValidation.Validation;
using System;
using System.Runtime.Serialization;

namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoFichaEstoqueModel
    {
        public ProdutoFichaEstoqueModel()
        {
            Nf = new ProdutoFichaEstoqueNfModel();
            Embalagem = new ProdutoFichaEstoqueEmbalagemModel();
        }

        public int ProdutoFichaEstoqueId { get; set; }

        public int EmpresaId { get; set; }

        public int ProdutoGrupoId { get; set; }

        public int ProdutoId { get; set; }

        /// <summary>
        /// Nullable, so a missing DataEmissao or DataLancamento stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataEmissao { get; set; }

        public DateTime? DataLancamento { get; set; }

        public ProdutoFichaEstoqueNfModel Nf { get; set; }

        public ProdutoFichaEstoqueEmbalagemModel Embalagem { get; set; }

        public int Cfop { get; set; }

        public decimal Valor { get; set; }

        public string Observacao { get; set; }

        public ProdutoFichaEstoqueOrigemRegistroModel OrigemRegistro { get; set; }

        public ProdutoFichaEstoqueTipoRegistroModel TipoRegistro { get; set; }

        public ProdutoFichaEstoqueTipoEntradaSaidaModel TipoEntradaSaida { get; set; }

        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
    }
}
