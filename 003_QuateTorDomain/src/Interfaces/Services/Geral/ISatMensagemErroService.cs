/*
 * Read-only lookup of MensagemErro entries by int id or as a full list.
 */
using QuateTor.Domain.Entities.Geral.MensagensErro;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface ISatMensagemErroService
    {
        MensagemErro ObterPorId(int mensagemErroId);
        IEnumerable<MensagemErro> ObterTodos();
    }
}
