using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais.Saidas
{
    /// <summary>
    /// Stores duplicate (instalment) records for outgoing receipts.
    /// </summary>
    public class NotaFiscalSaidaDuplicataService : INotaFiscalSaidaDuplicataService
    {
        #region Variáveis de Escopo

        private readonly INotaFiscalSaidaDuplicataRepository _notaFiscalSaidaDuplicataRepository;

        #endregion

        #region Construtor

        public NotaFiscalSaidaDuplicataService(INotaFiscalSaidaDuplicataRepository notaFiscalSaidaDuplicataRepository)
        {
            _notaFiscalSaidaDuplicataRepository = notaFiscalSaidaDuplicataRepository;
        }

        #endregion

        /// <summary>
        /// Disposes the injected repository along with the service.
        /// </summary>
        public void Dispose()
        {
            _notaFiscalSaidaDuplicataRepository.Dispose();
        }

        public void Incluir(NotaFiscalSaidaDuplicata notaFiscalSaidaDuplicata)
        {
            _notaFiscalSaidaDuplicataRepository.Incluir(notaFiscalSaidaDuplicata);
        }
    }
}
