using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Confirmation records can only be added and listed, never changed or removed here.
    /// </summary>
    public interface IRegistroConfirmacaoRepository
    {
        /// <summary>
        /// Incluir um novo <see cref="RegistroConfirmacao"/>
        /// </summary>
        void Incluir(RegistroConfirmacao registroConfirmacao);

        /// <summary>
        /// Obter todos os <see cref="RegistroConfirmacao"/>
        /// </summary>
        IEnumerable<RegistroConfirmacao> ObterTodos();
    }
}
