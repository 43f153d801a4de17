/*
 * Adds bank branches and reads them. A single branch is found by its string code plus the bank id,
 * matching BancoAgencia's two key fields.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios
{
    public interface IBancoAgenciaRepository : IDisposable
    {
        BancoAgencia Incluir(BancoAgencia bancoAgencia);
        BancoAgencia ObterPorId(string codigo, int bancoId);
        IEnumerable<BancoAgencia> ObterTodos();
    }
}
