/*
 * Manages price tables by forwarding every operation to ITabelaPrecoRepository. This covers single
 * and bulk insert, update and delete, plus lookups by id, by description within a company, and by
 * company and product code. No validation or state is added at this layer.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class TabelaPrecoService : ITabelaPrecoService
    {
        private readonly ITabelaPrecoRepository _tabelaPrecoRepository;

        public TabelaPrecoService(ITabelaPrecoRepository tabelaPrecoRepository)
        {
            _tabelaPrecoRepository = tabelaPrecoRepository;
        }

        public void Alterar(TabelaPreco tabelaPreco)
        {
            _tabelaPrecoRepository.Alterar(tabelaPreco);
        }

        public void AlterarMuitos(IEnumerable<TabelaPreco> TabelasPrecos)
        {
            _tabelaPrecoRepository.AlterarMuitos(TabelasPrecos);
        }

        public void Excluir(int tabelaPrecoId)
        {
            _tabelaPrecoRepository.Excluir(tabelaPrecoId);
        }

        public void ExcluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos)
        {
            _tabelaPrecoRepository.ExcluirMuitos(tabelasPrecos);
        }

        public void ExcluirTodos()
        {
            _tabelaPrecoRepository.ExcluirTodos();
        }

        /// <summary>
        /// Unlike IncluirMuitos, this returns the repository's instance, so the caller should use
        /// the return value to see any stored id.
        /// </summary>
        public TabelaPreco Incluir(TabelaPreco tabelaPreco)
        {
            return _tabelaPrecoRepository.Incluir(tabelaPreco);
        }

        public void IncluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos)
        {
            _tabelaPrecoRepository.IncluirMuitos(tabelasPrecos);
        }

        public IEnumerable<TabelaPreco> ObterPorDescricao(string descricao, int empresaId)
        {
            return _tabelaPrecoRepository.ObterPorDescricao(descricao, empresaId);
        }

        public TabelaPreco ObterPorId(int tabelaPrecoId)
        {
            return _tabelaPrecoRepository.ObterPorId(tabelaPrecoId);
        }

        /// <summary>
        /// The product is identified by its code string rather than a numeric id, together with the
        /// company id.
        /// </summary>
        public IEnumerable<TabelaPreco> ObterTodosPorEmpresaEProduto(int empresaId, string produtoCodigo)
        {
            return _tabelaPrecoRepository.ObterTodosPorEmpresaEProduto(empresaId, produtoCodigo);
        }
    }
}
