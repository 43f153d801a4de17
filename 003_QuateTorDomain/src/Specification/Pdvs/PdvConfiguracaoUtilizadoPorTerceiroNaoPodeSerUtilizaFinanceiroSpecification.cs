/*
 * Specification over PdvConfiguracao that keeps fields 7 and 12 from both holding CampoNumerico 1.
 * For a field-7 candidate it checks the last stored field-12 entry, and for field 12 the last
 * field-7 entry. It fails only when both are 1.
 */
using System.Linq;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Domain.Specification.Pdvs
{
    public class PdvConfiguracaoUtilizadoPorTerceiroNaoPodeSerUtilizaFinanceiroSpecification : ISpecification<PdvConfiguracao>
    {
        private readonly IPdvConfiguracaoRepository _pdvConfiguracaoRepository;

        public PdvConfiguracaoUtilizadoPorTerceiroNaoPodeSerUtilizaFinanceiroSpecification(IPdvConfiguracaoRepository pdvConfiguracaoRepository)
        {
            _pdvConfiguracaoRepository = pdvConfiguracaoRepository;
        }

        public bool IsSatisfiedBy(PdvConfiguracao pdvConfiguracao)
        {
            // The whole stored list is loaded on every call, even when the candidate's field is
            // neither 7 nor 12.
            var listaPdvConfiguracoes = _pdvConfiguracaoRepository.ObterTodos();

            if (pdvConfiguracao.PdvConfiguracaoCampoId == 7)
            {
                // LastOrDefault takes the final match in repository order, so among duplicates
                // only the last stored row counts. No match means the candidate passes.
                var listaUltimoPdvConfiguracaoCampoTerceiroParaFinanceiro =
                    listaPdvConfiguracoes.ToList().LastOrDefault(x => x.PdvConfiguracaoCampoId == 12);

                if (listaUltimoPdvConfiguracaoCampoTerceiroParaFinanceiro != null &&
                    listaUltimoPdvConfiguracaoCampoTerceiroParaFinanceiro.CampoNumerico == 1 &&
                    pdvConfiguracao.CampoNumerico == 1)
                {
                    return false;
                }
            }
            else if (pdvConfiguracao.PdvConfiguracaoCampoId == 12)
            {
                var listaUltimoPdvConfiguracaoCampoUtilizaFinanceiro =
                    listaPdvConfiguracoes.ToList().LastOrDefault(x => x.PdvConfiguracaoCampoId == 7);


                // Example: candidate field 12 with value 1 and a last stored field-7 row at 1
                // returns false. A stored 0 returns true.
                if (listaUltimoPdvConfiguracaoCampoUtilizaFinanceiro != null &&
                    listaUltimoPdvConfiguracaoCampoUtilizaFinanceiro.CampoNumerico == 1 &&
                    pdvConfiguracao.CampoNumerico == 1)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
