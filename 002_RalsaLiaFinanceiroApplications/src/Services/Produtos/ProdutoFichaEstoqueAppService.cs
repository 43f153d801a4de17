/*
 * An application wrapper for product stock-card records. It maps models to entities with
 * AutoMapper's static Mapper for inserts and passes an existence check straight to the service.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.Produtos;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos;

namespace RalsaLia.Financeiro.Applications.Services.Produtos
{
    public class ProdutoFichaEstoqueAppService : IProdutoFichaEstoqueAppService
    {
        private readonly IProdutoFichaEstoqueService _produtoFichaEstoqueService;

        public ProdutoFichaEstoqueAppService(IProdutoFichaEstoqueService produtoFichaEstoqueService)
        {
            _produtoFichaEstoqueService = produtoFichaEstoqueService;
        }

        public ProdutoFichaEstoqueModel Incluir(ProdutoFichaEstoqueModel produtoFichaEstoqueModel)
        {
            var entidade = Mapper.Map<ProdutoFichaEstoqueModel, ProdutoFichaEstoque>(produtoFichaEstoqueModel);
            var retorno = _produtoFichaEstoqueService.Incluir(entidade);
            // Reassigning the parameter only changes the local copy of the reference, so the
            // caller's object is untouched, and the service's mapped result is what gets returned.
            produtoFichaEstoqueModel = Mapper.Map<ProdutoFichaEstoque, ProdutoFichaEstoqueModel>(retorno);
            return produtoFichaEstoqueModel;
        }

        /// <summary>
        /// The check is keyed by company and cfeId, and the boolean answer passes through unmapped.
        /// </summary>
        public bool ExisteProdutoFichaEstoque(int empresaId, long cfeId)
        {
            return _produtoFichaEstoqueService.ExisteProdutoFichaEstoque(empresaId, cfeId);
        }

        /// <summary>
        /// The domain service is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
