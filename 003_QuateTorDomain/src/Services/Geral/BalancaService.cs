/*
 * Create, read, update and delete for scales, each call forwarded to the injected repository.
 * Incluir returns the object the repository gives back rather than the one passed in.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class BalancaService : IBalancaService
    {
        private IBalancaRepository _balancaRepository;

        public BalancaService(IBalancaRepository balancaRepository)
        {
            _balancaRepository = balancaRepository;
        }

        public void Alterar(Balanca balanca)
        {
            _balancaRepository.Alterar(balanca);
        }

        public void Excluir(int balancaId)
        {
            _balancaRepository.Excluir(balancaId);
        }

        /// <summary>
        /// Clears every scale in one call, with no filter by company or id.
        /// </summary>
        public void ExcluirTodos()
        {
            _balancaRepository.ExcluirTodos();
        }

        public Balanca Incluir(Balanca balanca)
        {
            return _balancaRepository.Incluir(balanca);
        }

        public Balanca ObterPorId(int balancaId)
        {
            return _balancaRepository.ObterPorId(balancaId);
        }

        public IEnumerable<Balanca> ObterTodos()
        {
            return _balancaRepository.ObterTodos();
        }

    }
}
