/*
 * Include-and-list operations for RegistroConfirmacao, with no change, delete or keyed lookup
 * declared.
 */
using QuateTor.Domain.Entities.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IRegistroConfirmacaoService
    {
        void Incluir(RegistroConfirmacao registroConfirmacao);
        IEnumerable<RegistroConfirmacao> ObterTodos();
    }
}
