using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Holds one registration record. ObterRegitro takes no key.
    /// </summary>
    public interface IRegistroRepository
    {
        /// <summary>
        /// Incluir um novo <see cref="Registro"/>
        /// </summary>
        Registro Incluir(Registro registro);

        /// <summary>
        /// Alterar um novo <see cref="Registro"/>
        /// </summary>
        void Alterar(Registro registro);

        /// <summary>
        /// Excluir um <see cref="Registro"/> pelo ID
        /// </summary>
        void Excluir(int aplicacaoId);

        /// <summary>
        /// Obter o Registro
        /// </summary>
        Registro ObterRegitro();
    }
}
