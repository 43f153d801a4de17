/*
 * Derives a company's system package from a PDV configuration field rather than from a repository
 * of its own: it reads the Pacote field through IPdvConfiguracaoService and maps its number to a
 * package type.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.Domain.Services.Geral
{
    public class PacoteSistemaService : IPacoteSistemaService
    {
        private readonly IPdvConfiguracaoService _pdvConfiguracaoService;

        public PacoteSistemaService(IPdvConfiguracaoService pdvConfiguracaoService)
        {
            _pdvConfiguracaoService = pdvConfiguracaoService;
        }

        public PacoteSistema ObterPacotePorEmpresa(int empresaId)
        {
            var campoPdvConfiguracaoId = (int)EnumPdvConfiguracaoCampoId.Pacote;
            var pdvConfiguracaoRetorno = _pdvConfiguracaoService.ObterPorPdvConfiguracaoCampoId(campoPdvConfiguracaoId, empresaId);

            // Only the value 1 yields PDV; any other number, including 0, yields PDV_ECF.
            var tipoPacote = pdvConfiguracaoRetorno.CampoNumerico == 1 ? EnumPacoteSistemaTipo.PDV : EnumPacoteSistemaTipo.PDV_ECF;

            return new PacoteSistema(tipoPacote);
        }
    }
}
