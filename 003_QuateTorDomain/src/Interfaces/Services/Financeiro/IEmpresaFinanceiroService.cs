/*
 * Read-only Empresa access: one empresa by int id, or the full list.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IEmpresaFinanceiroService
    {
        Empresa ObterPorId(int empresaId);

        IEnumerable<Empresa> ObterTodos();
    }
}
