/*
 * Declares one parameterless read returning the ConfiguracaoExportacaoFinanceiro.
 */
using QuateTor.Domain.Entities.Financeiro;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IConfiguracaoExportacaoFinanceiroService
    {
        ConfiguracaoExportacaoFinanceiro ObterConfiguracao();
    }
}
