/*
 * Domain service for bank accounts, in which every operation forwards to the injected
 * IBancoContaRepository without validation or extra logic. The listing methods differ only in the
 * boolean they pass: the Ativos variants pass true and the others pass false. Filtering and
 * persistence happen inside the repository.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Services.Bancarios;

namespace QuateTor.Domain.Services.Bancarios
{
    public class BancoContaService : IBancoContaService
    {
        private readonly IBancoContaRepository _bancoContaRepository;

        public BancoContaService(IBancoContaRepository bancoContaRepository)
        {
            _bancoContaRepository = bancoContaRepository;
        }   

        /// <summary>
        /// Performs no validation here. The return value is whatever the repository's Incluir
        /// returns.
        /// </summary>
        public BancoConta Incluir(BancoConta bancoConta)
        {
            return _bancoContaRepository.Incluir(bancoConta);
        }

        public void Alterar(BancoConta bancoConta)
        {
            _bancoContaRepository.Alterar(bancoConta);
        }

        /// <summary>
        /// Desativar and Excluir go to different repository methods, so what separates deactivation
        /// from deletion is decided there.
        /// </summary>
        public void Desativar(int bancoContaId)
        {
            _bancoContaRepository.Desativar(bancoContaId);
        }

        public void Excluir(int bancoContaId)
        {
            _bancoContaRepository.Excluir(bancoContaId);
        }

        /// <summary>
        /// No company or status filter is applied at this level.
        /// </summary>
        public void ExcluirTodos()
        {
            _bancoContaRepository.ExcluirTodos();
        }

        public BancoConta ObterPorId(int bancoContaId)
        {
            return _bancoContaRepository.ObterPorId(bancoContaId);
        }
      

        public IEnumerable<BancoConta> ObterTodos()
        {
            return _bancoContaRepository.ObterTodos(false);
        }

        public IEnumerable<BancoConta> ObterTodosAtivos()
        {
            return _bancoContaRepository.ObterTodos(true);
        }

        public IEnumerable<BancoConta> ObterTodosAtivosPorEmpresa(int empresaId)
        {
            return _bancoContaRepository.ObterTodosPorEmpresa(true, empresaId);
        }

        public IEnumerable<BancoConta> ObterTodosPorEmpresa(int empresaId)
        {
            return _bancoContaRepository.ObterTodosPorEmpresa(false, empresaId);
        }

        /// <summary>
        /// The lookup uses a five-part key of company, bank, branch, account and check digit, and
        /// matching is left to the repository.
        /// </summary>
        public BancoConta ObterPorEmpresaBancoAgenciaConta(int empresaId, string bancoCodigo, string agenciaCodigo, string contaCodigo, string contaDigito)
        {
            return _bancoContaRepository.
                ObterPorEmpresaBancoAgenciaConta(empresaId,bancoCodigo,agenciaCodigo,contaCodigo,contaDigito);
        }
    }
}
