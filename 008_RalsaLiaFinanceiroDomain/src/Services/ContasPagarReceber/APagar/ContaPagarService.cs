/*
 * Wraps IContaPagarRepository for payable accounts. Inserts, deletions and queries pass straight
 * through, while status changes come as three fixed methods that each call AlterarStatus with one
 * ContaPagarSituacao value. Every operation except Incluir and ObterTodos is scoped by an
 * empresaId. Disposing the service disposes the repository.
 */
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.APagar;

namespace RalsaLia.Financeiro.Domain.Services.ContasPagarReceber.APagar
{
    public class ContaPagarService : IContaPagarService
    {
        private readonly IContaPagarRepository _contaPagarRepository;

        public ContaPagarService(IContaPagarRepository contaPagarRepository)
        {
            _contaPagarRepository = contaPagarRepository;
        }

        /// <summary>
        /// Returns the repository's result instead of the argument, so callers should keep the
        /// returned instance.
        /// </summary>
        public ContaPagar Incluir(ContaPagar contaPagar)
        {
            return _contaPagarRepository.Incluir(contaPagar);
        }

        /// <summary>
        /// The three status methods differ only in the ContaPagarSituacao they pass. Nothing here
        /// checks the current status, so any change the repository accepts goes through, including
        /// going back to Aberto after Pago.
        /// </summary>
        public void AlterarStatusParaAberto(int contaPagarId, int empresaId)
        {
            _contaPagarRepository.AlterarStatus(contaPagarId, empresaId, ContaPagarSituacao.Aberto);
        }

        public void AlterarStatusParaCancelado(int contaPagarId, int empresaId)
        {
            _contaPagarRepository.AlterarStatus(contaPagarId, empresaId, ContaPagarSituacao.Cancelado);
        }

        public void AlterarStatusParaPago(int contaPagarId, int empresaId)
        {
            _contaPagarRepository.AlterarStatus(contaPagarId, empresaId, ContaPagarSituacao.Pago);
        }

        /// <summary>
        /// Deletes the record, unlike the status methods, which keep it and only change its
        /// situation.
        /// </summary>
        public void Excluir(int contaPagarId, int empresaId)
        {
            _contaPagarRepository.Excluir(contaPagarId, empresaId);
        }

        /// <summary>
        /// Returns the payables tied to one entry invoice within one empresa.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ContaPagar> ObterTodosPorNotaFiscalEntrada(
            int notaFiscalEntradaId, int empresaId)
        {
            return _contaPagarRepository.ObterTodosPorNotaFiscalEntrada(notaFiscalEntradaId, empresaId);
        }

        /// <summary>
        /// Same filter as above, but by an outgoing invoice id.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ContaPagar> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId,
            int empresaId)
        {
            return _contaPagarRepository.ObterTodosPorNotaFiscalSaida(notaFiscalSaidaId, empresaId);
        }

        /// <summary>
        /// Returns all records without an empresa filter, unlike the other queries.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ContaPagar> ObterTodos()
        {
            return _contaPagarRepository.ObterTodos();
        }

        /// <summary>
        /// Disposing the service ends the injected repository too.
        /// </summary>
        public void Dispose()
        {
            _contaPagarRepository.Dispose();
        }
    }
}
