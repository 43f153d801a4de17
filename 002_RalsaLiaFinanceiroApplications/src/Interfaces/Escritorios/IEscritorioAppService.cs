/*
 * Declares a disposable service that returns a single EscritorioModel and takes no id or filter.
 */
using RalsaLia.Financeiro.Applications.Models.Escritorios;
using System;

namespace RalsaLia.Financeiro.Applications.Interfaces.Escritorios
{
    public interface IEscritorioAppService : IDisposable
    {
        EscritorioModel ObterEscritorio();
    }
}
