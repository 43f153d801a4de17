/*
 * ObterEscritorio asks IEscritorioService for its Escritorio, with no key argument, and maps it to
 * EscritorioModel through AutoMapper's static Mapper. Dispose disposes the service injected at
 * construction, so it must not be used after this object is disposed.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.Escritorios;
using RalsaLia.Financeiro.Applications.Models.Escritorios;
using RalsaLia.Financeiro.Domain.Domain.Escritorios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Escritorios;
using System;

namespace RalsaLia.Financeiro.Applications.Services.Escritorios
{
    public class EscritorioAppService : IEscritorioAppService, IDisposable
    {
        private readonly IEscritorioService _escritorioService;

        public EscritorioAppService(IEscritorioService escritorioService)
        {
            _escritorioService = escritorioService;
        }

        public EscritorioModel ObterEscritorio()
        {
            return Mapper.Map<Escritorio, EscritorioModel>(_escritorioService.ObterEscritorio());
        }

        public void Dispose()
        {
            _escritorioService.Dispose();
        }
    }
}
