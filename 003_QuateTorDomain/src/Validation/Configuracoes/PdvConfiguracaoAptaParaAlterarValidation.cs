/*
 * Guards changes to a PDV configuration with a single rule: the configuration cannot be both
 * marked as used by third parties and set to use the financial module. The specification receives
 * the PdvConfiguracao repository, so validating may query stored configurations.
 */
namespace QuateTor.Domain.Validation.Configuracoes
{
    using DomainValidation.Validation;
    using Entities.Configuracoes;
    using Interfaces.Repositories;
    using Interfaces.Repositories.Pdvs;
    using Specification.Pdvs;

    public class PdvConfiguracaoAptaParaAlterarValidation : Validator<PdvConfiguracao>
    {
        public PdvConfiguracaoAptaParaAlterarValidation(IEmpresaRepository empresaRepository, IPdvConfiguracaoRepository pdvConfiguracaoRepository)
        {
            var pdvConfiguracaoUtilizadoPorTerceiroNaoPodeSerUtilizaFinanceiroSpec = new PdvConfiguracaoUtilizadoPorTerceiroNaoPodeSerUtilizaFinanceiroSpecification(pdvConfiguracaoRepository);

            Add("configUtilizaFinanceiroETerceiros", new Rule<PdvConfiguracao>(pdvConfiguracaoUtilizadoPorTerceiroNaoPodeSerUtilizaFinanceiroSpec, "Quando a configuração utilizado por terceiros estiver marcado, a configuração utiliza financeiro não pode estár marcado e vice versa!"));
        }
    }
}
