using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos;

namespace RalsaLia.Financeiro.Domain.Services.Produtos
{
    /// <summary>
    /// Thin service over the product repository. Stock reservation and lookups are passed straight
    /// through, so any rules on quantities or company scope live in the repository.
    /// </summary>
    public class ProdutoService : IProdutoService
    {
        #region Variáveis de Escopo

        private readonly IProdutoRepository _produtoRepository;

        #endregion

        #region Construtor

        public ProdutoService(IProdutoRepository produtoRepository)
        {
            _produtoRepository = produtoRepository;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Reserves stock of one product in one group for one company. The quantity is a decimal,
        /// so fractional units pass through unchanged.
        /// </summary>
        public void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar)
        {
            _produtoRepository.ReservarEstoque(empresaId, produtoId, grupoId, estoqueAReservar);
        }

        /// <summary>
        /// Releases a reservation made by ReservarEstoque, with the same company, product and group
        /// keys.
        /// </summary>
        public void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado)
        {
            _produtoRepository.RetirarReservaDoEstoque(empresaId, produtoId, grupoId, reservaASerRetirado);
        }

        public Produto ObterPorIdEGrupoId(int produtoId, int grupoId)
        {
            return _produtoRepository.ObterPorIdEGrupoId(produtoId, grupoId);
        }

        public Produto ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId)
        {
            return _produtoRepository.ObterPorIdEGrupoIdComEstoque(empresaId, produtoId, grupoId);
        }

        public IEnumerable<Produto> ObterTodos()
        {
            return _produtoRepository.ObterTodos();
        }

        public IEnumerable<Produto> ObterTodosComEstoqueEPorEmpresa(int empresaId)
        {
            return _produtoRepository.ObterTodosComEstoqueEPorEmpresa(empresaId);
        }

        #endregion

        /// <summary>
        /// Disposing this service also disposes the injected repository, so the repository must not
        /// be shared with a longer-lived owner.
        /// </summary>
        public void Dispose()
        {
            _produtoRepository.Dispose();
        }
    }
}
