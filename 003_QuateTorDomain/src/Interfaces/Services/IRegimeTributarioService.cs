/*
 * Read-only RegimeTributario access: the full list, or one entry by int id.
 */
using QuateTor.Domain.Entities.Empresas;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IRegimeTributarioService
    {
        IEnumerable<RegimeTributario> ObterTodos();
        RegimeTributario ObterPorId(int id);
    }
}
