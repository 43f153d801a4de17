/*
 * Wraps IContaReceberRepository for receivable accounts. Inserts, deletions and queries pass
 * straight through, and Cancelar maps onto AlterarStatus with ContaReceberSituacao.Cancelado.
 * Disposing the service disposes the repository.
 */
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Services.ContasPagarReceber.AReceber
{
    public class ContaReceberService : IContaReceberService
    {
        private readonly IContaReceberRepository _contaReceberRepository;

        public ContaReceberService(IContaReceberRepository contaReceberRepository)
        {
            _contaReceberRepository = contaReceberRepository;
        }

        /// <summary>
        /// Returns the repository's result, and RecebimentoService reads ContaReceberId from that
        /// returned instance rather than from the argument.
        /// </summary>
        public ContaReceber Incluir(ContaReceber contaReceber)
        {
            return _contaReceberRepository.Incluir(contaReceber);
        }

        /// <summary>
        /// Cancelling only changes the status; Excluir is the separate path that removes the
        /// record.
        /// </summary>
        public void Cancelar(int contasReceberId, int empresaId)
        {
            _contaReceberRepository.AlterarStatus(contasReceberId, empresaId, ContaReceberSituacao.Cancelado);
        }

        /// <summary>
        /// Deletion is scoped by empresaId like the other keyed operations.
        /// </summary>
        public void Excluir(int contaReceberId, int empresaId)
        {
            _contaReceberRepository.Excluir(contaReceberId, empresaId);
        }

        /// <summary>
        /// Returns the receivables for one outgoing invoice within one empresa.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ContaReceber> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId,
            int empresaId)
        {
            return _contaReceberRepository.ObterTodosPorNotaFiscalSaida(notaFiscalSaidaId, empresaId);
        }


        /// <summary>
        /// Returns all records with no empresa filter.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ContaReceber> ObterTodos()
        {
            return _contaReceberRepository.ObterTodos();
        }

        /// <summary>
        /// The repository is disposed with the service and must not be reused afterwards.
        /// </summary>
        public void Dispose()
        {
            _contaReceberRepository.Dispose();
        }
    }
}
