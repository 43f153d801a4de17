/*
 * Read-only contract for Embalagem lookups, by id or by a unit-of-measure string paired with a
 * decimal factor.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos
{
    public interface IEmbalagemRepository : IDisposable
    {
        Embalagem ObterPorId(int embalagemId);
        Embalagem ObterPorUnidadeEFator(string unidadeMedida, decimal fator);
        IEnumerable<Embalagem> ObterTodos();
    }
}
