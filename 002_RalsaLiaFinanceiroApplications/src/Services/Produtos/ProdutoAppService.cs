/*
 * An application wrapper for products that passes stock reservation and lookups to the domain
 * service. Returned entities are mapped to models with AutoMapper's static Mapper.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.Produtos;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos;

namespace RalsaLia.Financeiro.Applications.Services.Produtos
{
    public class ProdutoAppService : IProdutoAppService
    {
        private readonly IProdutoService _produtoService;

        public ProdutoAppService(IProdutoService produtoService)
        {
            _produtoService = produtoService;
        }

        /// <summary>
        /// The quantity is a decimal, so fractional amounts reach the service unchanged. How the
        /// reservation is applied is decided by the service.
        /// </summary>
        public void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar)
        {
            _produtoService.ReservarEstoque(empresaId, produtoId, grupoId, estoqueAReservar);
        }

        /// <summary>
        /// Undoes a reservation by the given amount, and it takes the same key of company, product
        /// and group.
        /// </summary>
        public void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado)
        {
            _produtoService.RetirarReservaDoEstoque(empresaId, produtoId, grupoId, reservaASerRetirado);
        }
        
        public ProdutoModel ObterPorIdEGrupoId(int produtoId, int grupoId)
        {
            return Mapper.Map<Produto, ProdutoModel>(_produtoService.ObterPorIdEGrupoId(produtoId, grupoId));
        }


        /// <summary>
        /// This variant also needs empresaId so that the service can return the stock for that
        /// company.
        /// </summary>
        public ProdutoModel ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId)
        {
            return Mapper.Map<Produto, ProdutoModel>(_produtoService.ObterPorIdEGrupoIdComEstoque(empresaId, produtoId, grupoId));
        }

        public void Dispose()
        {
            _produtoService.Dispose();
        }
    }
}
