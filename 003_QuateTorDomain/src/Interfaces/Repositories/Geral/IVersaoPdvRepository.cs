using QuateTor.Domain.Entities.Geral.BancoDados;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Interface para <see cref="VersaoPdv"/>
    /// </summary>
    public interface IVersaoPdvRepository
    {
        /// <summary>
        /// Obter a versão do pdv
        /// </summary>
        VersaoPdv ObterVersaoPdv();
    }
}
