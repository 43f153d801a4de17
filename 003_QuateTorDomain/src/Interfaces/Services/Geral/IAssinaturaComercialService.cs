/*
 * Asynchronous operations on AssinaturaComercial. Each request takes the entity and yields a
 * string, and each lookup takes two CNPJ strings. Every operation comes as a plain and an Interno
 * variant with identical signatures.
 */
using QuateTor.Domain.Entities.Geral;
using System.Threading.Tasks;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IAssinaturaComercialService
    {
        Task<string> SolicitarAssinaturaAsync(AssinaturaComercial assinaturaComercial);
        Task<AssinaturaComercial> ObterPorCnpjsAsync(string zenrorenCnpj, string clienteCnpj);
        Task<string> SolicitarAssinaturaInternoAsync(AssinaturaComercial assinaturaComercial);
        Task<AssinaturaComercial> ObterPorCnpjsInternoAsync(string zenrorenCnpj, string clienteCnpj);
    }
}
