/*
 * Product record carrying identification, price, stock and tax fields, plus four references (Ncm,
 * Cest, Origem, Csosn) that change only through their Definir methods. IsValid runs
 * ProdutoValidation with the company returned by the ObterEmpresa extension. That extension reads
 * a single static field in ProdutoEmpresa, so DefinirEmpresa must be called for the intended
 * company before validating.
 */
using System.Runtime.Serialization;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.Produtos
{
    public class Produto
    {
        public long ProdutoId { get; set; }
        public int ProdutoGrupoId { get; set; }
        public int EmbalagemId { get; set; }
        public string Codigo { get; set; }
        public string ReferenciaProduto { get; set; }
        public string CodigoBarras { get; set; }
        public string Descricao { get; set; }
        public string UnidadeMedida { get; set; }
        public decimal ValorVenda { get; set; }
        /// <summary>
        /// The private setter keeps Ncm, like Cest, Origem and Csosn, settable only through
        /// DefinirNcm, DefinirCest, DefinirOrigem and DefinirCsosn.
        /// </summary>
        public Ibpt Ncm { get; private set; }
        public Cest Cest { get; private set; }
        public string CstIcms { get; set; }
        public ProdutoOrigem Origem { get; private set; }
        public Csosn Csosn { get; private set; }
        public string CstPisCofins { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal AliquotaCofins { get; set; }
        public decimal AliquotaIcms { get; set; }
        public decimal AliquotaPisReal { get; set; }
        public decimal AliquotaCofinsReal { get; set; }
        public EnumReducaoIcms ReducaoIcms { get; set; }
        public decimal ReducaoIcmsPercentual { get; set; }
        public decimal EstoqueAtual { get; set; }
        public EnumProdutoIrpj Irpj { get; set; }
        public bool UsaBalanca { get; set; }
        public string CodigoAnp { get; set; }
        public EnumOrigemCadastroProduto OrigemCadastroProduto { get; set; }
        /// <summary>
        /// Excluded from data-contract serialization; IsValid fills it.
        /// </summary>
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            // Each call replaces the earlier result, and the company comes from shared static
            // state rather than from this instance.
            ValidationResult = new Validation.Produtos.ProdutoValidation(this.ObterEmpresa()).Validate(this);
            return ValidationResult.IsValid;
        }

        public void DefinirNcm(Ibpt ncm)
        {
            Ncm = ncm;
        }

        public void DefinirOrigem(ProdutoOrigem origem)
        {
            Origem = origem;
        }

        public void DefinirCsosn(Csosn csosn)
        {
            Csosn = csosn;
        }

        public void DefinirCest(Cest cest)
        {
            Cest = cest;
        }
    }
}
