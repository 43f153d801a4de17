/*
 * Reads sellers: by id within a company, by code alone with no company, or all of them.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Funcionarios
{
    public interface IFuncionarioVendedorRepository : IDisposable
    {
        FuncionarioVendedor ObterPorId(int empresaId, int funcionarioVendedorId);
        FuncionarioVendedor ObterPorCodigo(int codigo);
        IEnumerable<FuncionarioVendedor> ObterTodas();
    }
}
