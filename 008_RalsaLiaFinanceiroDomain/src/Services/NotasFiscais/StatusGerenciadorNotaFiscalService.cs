using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais
{
    /// <summary>
    /// Read-only access to the receipt status manager records.
    /// </summary>
    public class StatusGerenciadorNotaFiscalService : IStatusGerenciadorNotaFiscalService
    {
        #region Variáveis de Escopo

        private readonly IStatusGerenciadorNotaFiscalRepository _statusGerenciadorNotaFiscalRepository;

        #endregion

        #region Construtor

        public StatusGerenciadorNotaFiscalService(IStatusGerenciadorNotaFiscalRepository statusGerenciadorNotaFiscalRepository)
        {
            _statusGerenciadorNotaFiscalRepository = statusGerenciadorNotaFiscalRepository;
        }

        #endregion

        #region Métodos

        public IEnumerable<StatusGerenciadorNotaFiscal> ObterTodos()
        {
            return _statusGerenciadorNotaFiscalRepository.ObterTodos();
        }

        /// <summary>
        /// Despite the name, this returns a single record for the company and type.
        /// </summary>
        public StatusGerenciadorNotaFiscal ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipo tipo)
        {
            return _statusGerenciadorNotaFiscalRepository.ObterTodosPorEmpresaIdETipo(empresaId, tipo);
        }

        #endregion

        /// <summary>
        /// Disposes the injected repository along with the service.
        /// </summary>
        public void Dispose()
        {
            _statusGerenciadorNotaFiscalRepository.Dispose();
        }
    }
}
