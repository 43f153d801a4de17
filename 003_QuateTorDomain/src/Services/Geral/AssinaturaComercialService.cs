/*
 * Gives callers of IAssinaturaComercialService access to commercial signatures by forwarding each
 * call, unchanged, to the injected repository. The repository does all CNPJ-pair lookups and
 * signature requests. The service keeps no state besides that reference and adds no checks.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class AssinaturaComercialService : IAssinaturaComercialService
    {
        private readonly IAssinaturaComercialRepository _assinaturaComercialRepository;
        public AssinaturaComercialService(IAssinaturaComercialRepository assinaturaComercialRepository)
        {
            _assinaturaComercialRepository = assinaturaComercialRepository;
        }


        /// <summary>
        /// Hands back the repository's task without awaiting it, so completion and any fault are
        /// observed only when the caller awaits.
        /// </summary>
        public System.Threading.Tasks.Task<AssinaturaComercial> ObterPorCnpjsAsync(string zenrorenCnpj, string clienteCnpj)
        {
            return _assinaturaComercialRepository.ObterPorCnpjsAsync(zenrorenCnpj, clienteCnpj);
        }

        /// <summary>
        /// The internal variant goes to a separate repository method. Switching one call for the
        /// other changes which repository path runs.
        /// </summary>
        public System.Threading.Tasks.Task<AssinaturaComercial> ObterPorCnpjsInternoAsync(string zenrorenCnpj, string clienteCnpj)
        {
            return _assinaturaComercialRepository.ObterPorCnpjsInternoAsync(zenrorenCnpj, clienteCnpj);
        }

        /// <summary>
        /// The returned string comes straight from the repository. This method does not inspect or
        /// change it.
        /// </summary>
        public System.Threading.Tasks.Task<string> SolicitarAssinaturaAsync(AssinaturaComercial assinaturaComercial)
        {
            return _assinaturaComercialRepository.SolicitarAssinaturaAsync(assinaturaComercial);
        }

        public System.Threading.Tasks.Task<string> SolicitarAssinaturaInternoAsync(AssinaturaComercial assinaturaComercial)
        {
            return _assinaturaComercialRepository.SolicitarAssinaturaInternoAsync(assinaturaComercial);
        }
    }
}
