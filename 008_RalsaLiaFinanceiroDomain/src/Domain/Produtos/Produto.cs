/*
 * Gathers a product's registration data (codes, descriptions, fiscal fields and flags) together
 * with nested packaging, group, tax, value and stock objects; it has no behaviour beyond building
 * those nested objects.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.Common;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class Produto
    {
        /// <summary>
        /// Creates Embalagem, ProdutoGrupo, Imposto, ProdutoValor and Estoque, so callers can set
        /// their members right after construction; Irpj is not created here and stays null until it
        /// is assigned.
        /// </summary>
        public Produto()
        {
            Embalagem = new Embalagem();
            ProdutoGrupo = new ProdutoGrupo();
            Imposto = new ProdutoImposto();
            ProdutoValor = new ProdutoValor();
            Estoque = new ProdutoEstoque();
        }

        #region Entity

        public int ProdutoId { get; set; }
        public ProdutoGrupo ProdutoGrupo { get; set; }
        public Embalagem Embalagem { get; set; }
        /// <summary>
        /// GrupoProduto is a plain string kept apart from the ProdutoGrupo object above, and
        /// neither is derived from the other.
        /// </summary>
        public string GrupoProduto { get; set; }

        /// <summary>
        /// Nullable, so a product with no DataCadastro can be represented.
        /// </summary>
        public DateTime? DataCadastro { get; set; }
        public int CestId { get; set; }
        public int ProdutoAnpId { get; set; }
        public string Referencia { get; set; }

        public ProdutoTipoEstoque TipoEstoque { get; set; }

        public bool Ativo { get; set; }
        public string CodigoBarras { get; set; }
        public string EAN8 { get; set; }

        public string Descricao { get; set; }

        public string DescricaoFiscal { get; set; }

        public string Ncm { get; set; }
        public string NcmExcecao { get; set; }
        public string OrigemMercadoria { get; set; }
        public ProdutoTipo ProdutoTipo { get; set; }

        public ProdutoIrpj Irpj { get; set; }

        public string Marca { get; set; }
        public string Cfop { get; set; }
        public string Observacao { get; set; }
        public ProdutoEstoque Estoque { get; set; }
        public ProdutoValor ProdutoValor { get; set; }
        public ProdutoImposto Imposto { get; set; }

        #endregion
    }
}
