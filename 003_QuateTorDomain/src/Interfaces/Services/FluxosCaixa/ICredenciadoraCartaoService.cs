/*
 * Read-only lookup for CredenciadoraCartao. Unlike most lookups here, the identifier passed to
 * ObterPorId is a string rather than an int.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.FluxosCaixa
{
    public interface ICredenciadoraCartaoService
    {
        CredenciadoraCartao ObterPorId(string credenciadoraCartaoId);
        IEnumerable<CredenciadoraCartao> ObterTodos();
    }
}
