using System.Linq;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Services;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Product search by description (F3 in the sale); produtoConfirmado keeps id 0 when nothing is
    /// chosen.
    /// </summary>
    public class FrmProdutoPesquisa : FrmSelecao<Produto>
    {
        public Produto produtoConfirmado = new Produto();

        public FrmProdutoPesquisa(IProdutoService produtoService, string textoPesquisa) : base("Pesquisa de Produtos")
        {
            Listar(produtoService.ObterDescricao(textoPesquisa ?? "").OrderBy(x => x.Descricao));
        }

        protected override void Selecionar(Produto registro)
        {
            produtoConfirmado = registro;
        }
    }
}
