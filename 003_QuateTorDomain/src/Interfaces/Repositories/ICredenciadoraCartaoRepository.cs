using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Card acquirers are read-only here. The key is a string, unlike the numeric keys of the other
    /// repositories.
    /// </summary>
    public interface ICredenciadoraCartaoRepository
    {
        /// <summary>
        /// Obter um cartão pelo <see cref="CredenciadoraCartaoId"/>
        /// </summary>
        CredenciadoraCartao ObterPorId(string credenciadoraCartaoId);

        /// <summary>
        /// Obter todos os cartões
        /// </summary>
        IEnumerable<CredenciadoraCartao> ObterTodos();
    }
}
