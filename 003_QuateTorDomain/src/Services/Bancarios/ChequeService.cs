/*
 * Domain service for cheques that forwards to IChequeRepository. Only insertion runs the cheque's
 * own validation first, and the listing methods pass true for active-only and false for all.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Services.Bancarios;

namespace QuateTor.Domain.Services.Bancarios
{
    public class ChequeService : IChequeService
    {
        private readonly IChequeRepository _chequeRepository;

        public ChequeService(IChequeRepository chequeRepository)
        {
            _chequeRepository = chequeRepository;
        }   

        /// <summary>
        /// An invalid cheque is not stored and comes back as the same object that was passed in. A
        /// caller has to check validity to know whether the insert happened.
        /// </summary>
        public Cheque Incluir(Cheque cheque)
        {
            if (cheque.IsValid())
                cheque = _chequeRepository.Incluir(cheque);

            return cheque;
        }

        /// <summary>
        /// Unlike Incluir, this method stores changes without calling IsValid.
        /// </summary>
        public void Alterar(Cheque cheque)
        {
            _chequeRepository.Alterar(cheque);
        }

        public void DesativarCheque(long chequeId)
        {
            _chequeRepository.DesativarCheque(chequeId);
        }
        
        public void Excluir(long chequeId)
        {
            _chequeRepository.Excluir(chequeId);
        }

        /// <summary>
        /// Passes its int argument to the repository's ObterPorId unchanged.
        /// </summary>
        public Cheque ObterPorId(int operadorId)
        {
            return _chequeRepository.ObterPorId(operadorId);
        }


        public IEnumerable<Cheque> ObterTodos()
        {
            return _chequeRepository.ObterTodos(false);
        }

        public IEnumerable<Cheque> ObterTodosAtivos()
        {
            return _chequeRepository.ObterTodos(true);
        }

        public IEnumerable<Cheque> ObterTodosAtivosPorEmpresa(int empresaId)
        {
            return _chequeRepository.ObterTodosPorEmpresa(true, empresaId);
        }

        public IEnumerable<Cheque> ObterTodosPorEmpresa(int empresaId)
        {
            return _chequeRepository.ObterTodosPorEmpresa(false, empresaId);
        }
    }
}
