/*
 * Reads the PDV version record through the injected repository with no parameters, so the
 * repository alone decides which version record is returned.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class VersaoPdvService : IVersaoPdvService
    {
        private readonly IVersaoPdvRepository _versaoPdvRepository;

        public VersaoPdvService(IVersaoPdvRepository versaoPdvRepository)
        {
            _versaoPdvRepository = versaoPdvRepository;
        }

        public VersaoPdv ObterVersaoPdv()
        {
            return _versaoPdvRepository.ObterVersaoPdv();
        }

    }
}
