/*
 * Yields a new int SAT session value from one parameterless call.
 */
namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface ISatSessaoService
    {
        int ObterNovaSessao();
    }
}
