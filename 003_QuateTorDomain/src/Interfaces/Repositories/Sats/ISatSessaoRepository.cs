/*
 * Declares one parameterless member that yields a new SAT session number as an int.
 */
namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ISatSessaoRepository
    {
        int ObterNovaSessao();
    }
}
