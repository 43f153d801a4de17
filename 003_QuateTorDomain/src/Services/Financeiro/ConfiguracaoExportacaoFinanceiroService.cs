/*
 * Exposes the financial export configuration by forwarding one parameterless query to the injected
 * repository; the service adds no caching, defaults or null handling, so the repository's result
 * reaches the caller unchanged.
 */
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;

namespace QuateTor.Domain.Services.Financeiro
{
    public class ConfiguracaoExportacaoFinanceiroService : IConfiguracaoExportacaoFinanceiroService
    {
        private readonly IConfiguracaoExportacaoFinanceiroRepository _configuracaoExportacaoFinanceiroRepository;

        public ConfiguracaoExportacaoFinanceiroService(IConfiguracaoExportacaoFinanceiroRepository configuracaoExportacaoFinanceiroRepository)
        {
            _configuracaoExportacaoFinanceiroRepository = configuracaoExportacaoFinanceiroRepository;
        }

        /// <summary>
        /// Takes no id or company, so the repository alone decides which configuration record comes
        /// back.
        /// </summary>
        public ConfiguracaoExportacaoFinanceiro ObterConfiguracao()
        {
            return _configuracaoExportacaoFinanceiroRepository.ObterConfiguracao();
        }
    }
}
