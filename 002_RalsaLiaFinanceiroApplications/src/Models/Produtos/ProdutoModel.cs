/*
 * ProdutoModel gathers identity and catalogue fields such as Referencia, Descricao,
 * DescricaoFiscal, Ncm, CodigoBarras, EAN8, Marca and Cfop. It also holds nested objects for
 * ProdutoGrupo, Embalagem, Estoque, ProdutoValor and Imposto. The constructor creates those five
 * objects, and ProdutoImpostoModel in turn creates its five tax blocks. As a result, a new
 * ProdutoModel can be filled at any depth without null checks.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoModel
    {
        public ProdutoModel()
        {
            Embalagem = new EmbalagemModel();
            ProdutoGrupo = new ProdutoGrupoModel();
            Imposto = new ProdutoImpostoModel();
            ProdutoValor = new ProdutoValorModel();
            Estoque = new ProdutoEstoqueModel();
        }

        public int ProdutoId { get; set; }

        public ProdutoGrupoModel ProdutoGrupo { get; set; }

        public EmbalagemModel Embalagem { get; set; }


        public string GrupoProduto { get; set; }

        /// <summary>
        /// Nullable; left null when no DataCadastro is known.
        /// </summary>
        public DateTime? DataCadastro { get; set; }

        public int CestId { get; set; }

        public int ProdutoAnpId { get; set; }

        public string Referencia { get; set; }

        public ProdutoTipoEstoqueModel TipoEstoque { get; set; }

        public bool Ativo { get; set; }

        public string CodigoBarras { get; set; }
        public string EAN8 { get; set; }

        public string Descricao { get; set; }

        public string DescricaoFiscal { get; set; }

        public string Ncm { get; set; }

        public string NcmExcecao { get; set; }

        public string OrigemMercadoria { get; set; }

        public ProdutoTipoModel ProdutoTipo { get; set; }

        /// <summary>
        /// Irpj is not created by the constructor, so it is null until assigned.
        /// </summary>
        public ProdutoIrpjModel Irpj { get; set; }

        public string Marca { get; set; }

        public string Cfop { get; set; }

        public string Observacao { get; set; }

        public ProdutoEstoqueModel Estoque { get; set; }

        public ProdutoValorModel ProdutoValor { get; set; }

        public ProdutoImpostoModel Imposto { get; set; }
    }
}
