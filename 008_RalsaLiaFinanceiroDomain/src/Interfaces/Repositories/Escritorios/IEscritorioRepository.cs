/*
 * Returns the single office record; the call takes no key.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.Escritorios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Escritorios
{
    public interface IEscritorioRepository : IDisposable
    {
        Escritorio ObterEscritorio();
    }
}
