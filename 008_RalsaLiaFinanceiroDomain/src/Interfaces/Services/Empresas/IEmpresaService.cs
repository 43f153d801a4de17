/*
 * Read-only service that returns one Empresa by id, or every Empresa.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Empresas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Empresas
{
    public interface IEmpresaService : IDisposable
    {
        Empresa ObterPorId(int empresaId);
        IEnumerable<Empresa> ObterTodas();
    }
}
