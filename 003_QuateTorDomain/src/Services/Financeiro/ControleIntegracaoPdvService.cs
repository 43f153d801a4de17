/*
 * Manages the PDV integration control records by forwarding each call to the injected repository.
 * Records are grouped by a lot string: IncluiLote registers one, ObterPorLote reads its entries,
 * AlterarLote updates an entry and ExcluirPorLote removes by lot. Each ExcluirTodos method clears
 * one table's entries by passing a fixed EnumTabela value, and
 * VerificarSeExisteTabelaControleIntegracaoPdv reports whether the control table exists.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;

namespace QuateTor.Domain.Services.Financeiro
{
    public class ControleIntegracaoPdvService : IControleIntegracaoPdvService
    {
        private readonly IControleIntegracaoPdvRepository _controleIntegracaoPdvRepository;

        public ControleIntegracaoPdvService(IControleIntegracaoPdvRepository controleIntegracaoPdvRepository)
        {
            _controleIntegracaoPdvRepository = controleIntegracaoPdvRepository;
        }

        public void ExcluirPorLote(string loteUnico)
        {
            _controleIntegracaoPdvRepository.ExcluirPorLote(loteUnico);
        }

        /// <summary>
        /// The ExcluirTodos wrappers differ only in the EnumTabela value they pass, so covering
        /// another table means adding a wrapper with the matching enum member.
        /// </summary>
        public void ExcluirTodosProdutos()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.Produto);
        }

        public void ExcluirTodosClientes()
        {
            // Clients are cleared under EnumTabela.ForCli rather than a client-named member.
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.ForCli);
        }

        public void ExcluirTodosTabelasPrecos()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.TabelaPreco);
        }

        public void ExcluirTodosTabelasPrecosItem()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.TabelaPrecoItem);
        }

        /// <summary>
        /// The same lot string is what ObterPorLote and ExcluirPorLote take later to find these
        /// entries.
        /// </summary>
        public void IncluiLote(string loteUnico)
        {
            _controleIntegracaoPdvRepository.IncluiLote(loteUnico);
        }

        public IEnumerable<ControleIntegracaoPdv> ObterPorLote(string loteUnico)
        {
            return _controleIntegracaoPdvRepository.ObterPorLote(loteUnico);
        }

        public bool VerificarSeExisteTabelaControleIntegracaoPdv()
        {
            return _controleIntegracaoPdvRepository.VerificarSeExisteTabelaControleIntegracaoPdv();
        }

        public void AlterarLote(ControleIntegracaoPdv controleIntegracaoPdv)
        {
            _controleIntegracaoPdvRepository.AlterarLote(controleIntegracaoPdv);
        }

        public void ExcluirTodasBalancas()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.Balanca);
        }

        public void ExcluirTodasBancoContas()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.BancoConta);
        }

        public void ExcluirTodosCartoesClientes()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.Cartao);
        }

        /// <summary>
        /// Operators are cleared under EnumTabela.OperadorVendedor.
        /// </summary>
        public void ExcluirTodosOperadores()
        {
            _controleIntegracaoPdvRepository.ExcluirTodos(EnumTabela.OperadorVendedor);
        }
    }
}
