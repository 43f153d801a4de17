/*
 * Service that stores one NotaFiscalSaidaDuplicata per call, matching its repository contract.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaDuplicataService : IDisposable
    {
        void Incluir(NotaFiscalSaidaDuplicata notaFiscalSaidaDuplicata);
    }
}
