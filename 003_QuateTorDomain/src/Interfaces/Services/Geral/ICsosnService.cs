/*
 * Read-only lookup of Csosn entries, identified by a string id rather than a number.
 */
using QuateTor.Domain.Entities.Produtos;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface ICsosnService
    {
        Csosn ObterPorId(string csosnId);
        IEnumerable<Csosn> ObterTodos();
    }
}
