using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais.Saidas
{
    /// <summary>
    /// Read-only access to the history entries of outgoing receipts.
    /// </summary>
    public class NotaFiscalSaidaNfceHistoricoService : INotaFiscalSaidaNfceHistoricoService
    {
        #region Variáveis de Escopo

        private readonly INotaFiscalSaidaNfceHistoricoRepository _notaFiscalSaidaNfceHistoricoRepository;

        #endregion

        #region Construtor

        public NotaFiscalSaidaNfceHistoricoService(INotaFiscalSaidaNfceHistoricoRepository notaFiscalSaidaNfceHistoricoRepository)
        {
            _notaFiscalSaidaNfceHistoricoRepository = notaFiscalSaidaNfceHistoricoRepository;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns every history entry for one receipt, in whatever order the repository yields
        /// them.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaNfceHistorico> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            return _notaFiscalSaidaNfceHistoricoRepository.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId);
        }

        public IEnumerable<NotaFiscalSaidaNfceHistorico> ObterTodos()
        {
            return _notaFiscalSaidaNfceHistoricoRepository.ObterTodos();
        }

        #endregion

        /// <summary>
        /// Disposes the injected repository along with the service.
        /// </summary>
        public void Dispose()
        {
            _notaFiscalSaidaNfceHistoricoRepository.Dispose();
        }
    }
}
