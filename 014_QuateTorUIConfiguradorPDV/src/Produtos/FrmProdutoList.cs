/*
 * Links the FrmCadastro base form to the product service: it lists all products, builds a blank
 * product, and saves or deletes one. Gravar attaches the company selected in FrmMain before
 * saving. A positive ProdutoId means an update with no result returned; otherwise the product is
 * inserted for that company and its validation result is returned.
 */
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.ConfiguradorPDV.Produtos
{
    /// <summary>
    /// Products of the PDV with their taxes; the NCM, CEST, origin and CSOSN are edited in place
    /// under their own entries.
    /// </summary>
    public class FrmProdutoList : FrmCadastro<Produto>
    {
        private readonly IProdutoService _produtoService = CompositionRoot.Resolve<IProdutoService>();

        public FrmProdutoList() : base("Cadastro de Produto")
        {
        }

        protected override IEnumerable<Produto> ObterRegistros()
        {
            return _produtoService.ObterTodos();
        }

        protected override Produto NovoRegistro()
        {
            var produto = new Produto { UnidadeMedida = "UN" };
            // A new product gets unit UN, origin 0 and empty NCM, CEST and CSOSN objects, so its
            // tax entries exist for editing before any is chosen.
            produto.DefinirNcm(new Ibpt());
            produto.DefinirCest(new Domain.Entities.Produtos.Cest());
            produto.DefinirOrigem(new ProdutoOrigem { ProdutoOrigemId = "0" });
            produto.DefinirCsosn(new Csosn());
            return produto;
        }

        protected override ValidationResult Gravar(Produto produto)
        {
            // Set before both branches, so an edited product is also given the selected company.
            produto.DefinirEmpresa(FrmMain.empresaSelecionada);
            if (produto.ProdutoId > 0)
            {
                _produtoService.Alterar(produto);
                return null;
            }
            return _produtoService.Incluir(produto, FrmMain.empresaSelecionada).ValidationResult;
        }

        protected override void Apagar(Produto produto)
        {
            _produtoService.Excluir(produto.ProdutoId);
        }
    }
}
