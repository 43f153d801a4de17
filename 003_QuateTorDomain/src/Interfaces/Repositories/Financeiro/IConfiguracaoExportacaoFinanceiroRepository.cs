/*
 * Exposes a single read of the financial export configuration, with no parameters or write
 * methods.
 */
using QuateTor.Domain.Entities.Financeiro;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    public interface IConfiguracaoExportacaoFinanceiroRepository
    {
        /// <summary>
        /// Obter a configuração
        /// </summary>
        ConfiguracaoExportacaoFinanceiro ObterConfiguracao();
    }
}
