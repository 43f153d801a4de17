/*
 * Hands out a new SAT session number by asking the repository for one on each call. Nothing is
 * cached here, so every call gets a fresh value.
 */
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Services.Sats;

namespace QuateTor.Domain.Services.Pdvs
{
    public class SatSessaoService : ISatSessaoService
    {
        private readonly ISatSessaoRepository _satSessaoRepository;
        public SatSessaoService(ISatSessaoRepository satSessaoRepository)
        {
            _satSessaoRepository = satSessaoRepository;
        }

        public int ObterNovaSessao() =>
            _satSessaoRepository.ObterNovaSessao();
    }
}
