/*
 * Service that exposes a single Escritorio, fetched without any key.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.Escritorios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Escritorios
{
    public interface IEscritorioService : IDisposable
    {
        Escritorio ObterEscritorio();
    }
}
