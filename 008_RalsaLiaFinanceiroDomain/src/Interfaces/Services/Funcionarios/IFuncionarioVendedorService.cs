/*
 * Read-only service for FuncionarioVendedor. Lookup by id needs the company id, but lookup by
 * codigo does not.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Funcionarios
{
    public interface IFuncionarioVendedorService : IDisposable
    {
        FuncionarioVendedor ObterPorId(int empresaId, int funcionarioVendedorId);
        FuncionarioVendedor ObterPorCodigo(int codigo);
        IEnumerable<FuncionarioVendedor> ObterTodas();
    }
}
