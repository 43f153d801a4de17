/*
 * Returns a VersaoPdv through a single parameterless query.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IVersaoPdvService
    {
        VersaoPdv ObterVersaoPdv();
    }
}
