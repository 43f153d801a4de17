/*
 * Read-only service for Embalagem that mirrors its repository: lookup by id, by unit of measure
 * with a decimal factor, or all.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos
{
    public interface IEmbalagemService : IDisposable
    {
        Embalagem ObterPorId(int embalagemId);
        Embalagem ObterPorUnidadeEFator(string unidadeMedida, decimal fator);
        IEnumerable<Embalagem> ObterTodos();
    }
}
