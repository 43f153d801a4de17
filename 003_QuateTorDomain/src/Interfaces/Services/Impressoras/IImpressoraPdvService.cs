/*
 * Works with a single Impressora: include it, change it, and fetch it with no key argument.
 */
using QuateTor.Domain.Entities.Impressoras;

namespace QuateTor.Domain.Interfaces.Services.Impressoras
{
    public interface IImpressoraPdvService
    {
        void Incluir(Impressora impressora);
        void Alterar(Impressora impressora);
        Impressora ObterImpressora();
    }
}
