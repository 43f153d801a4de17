using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral.MensagensErro;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Read-only SAT error message lookup, keyed by int.
    /// </summary>
    public interface ISatMensagemErroRepository
    {
        /// <summary>
        /// Obter um pelo ID
        /// </summary>
        MensagemErro ObterPorId(int mensagemErroId);

        /// <summary>
        /// Obter todos as mensagens
        /// </summary>
        IEnumerable<MensagemErro> ObterTodos();
    }
}
