/*
 * Read-only company access, by id or as the full list. Callers dispose the repository when done.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Empresas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas
{
    public interface IEmpresaRepository : IDisposable
    {
        Empresa ObterPorId(int empresaId);
        IEnumerable<Empresa> ObterTodas();
    }
}
