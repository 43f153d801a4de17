/*
 * Stores and reads the point-of-sale printer configuration by delegating every call to the
 * injected repository. Include, change and read each map one-to-one to a repository method, with
 * no validation in between.
 */
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Impressoras;
using QuateTor.Domain.Interfaces.Services.Impressoras;

namespace QuateTor.Domain.Services.Impressoras
{
    public class ImpressoraPdvService : IImpressoraPdvService
    {
        private readonly IImpressoraPdvRepository _impressaoRepository;
        public ImpressoraPdvService(IImpressoraPdvRepository impressaoRepository)
        {
            _impressaoRepository = impressaoRepository;
        }

        public void Incluir(Impressora impressora)
        {
            _impressaoRepository.Incluir(impressora);
        }

        public void Alterar(Impressora impressora)
        {
            _impressaoRepository.Alterar(impressora);
        }

        /// <summary>
        /// Takes no key, so the repository alone decides which single printer record comes back.
        /// </summary>
        public Impressora ObterImpressora()
        {
            return _impressaoRepository.ObterImpressora();
        }
    }
}
