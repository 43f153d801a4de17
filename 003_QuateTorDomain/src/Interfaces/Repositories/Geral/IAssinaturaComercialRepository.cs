/*
 * Asynchronous commercial signature operations: a signature request returns a string, and a lookup
 * takes two CNPJ strings. Both operations come in a regular and an Interno variant with identical
 * signatures.
 */
using System.Threading.Tasks;
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    public interface IAssinaturaComercialRepository
    {
        Task<string> SolicitarAssinaturaAsync(AssinaturaComercial assinaturaComercial);

        Task<AssinaturaComercial> ObterPorCnpjsAsync(string zenrorenCnpj, string clienteCnpj);
        
        Task<string> SolicitarAssinaturaInternoAsync(AssinaturaComercial assinaturaComercial);
        
        Task<AssinaturaComercial> ObterPorCnpjsInternoAsync(string zenrorenCnpj, string clienteCnpj);
    }
}
