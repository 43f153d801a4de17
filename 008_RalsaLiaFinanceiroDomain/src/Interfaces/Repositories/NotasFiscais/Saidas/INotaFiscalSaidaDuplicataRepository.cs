/*
 * Write-only contract that stores one NotaFiscalSaidaDuplicata per call and offers no lookup or
 * removal.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaDuplicataRepository : IDisposable
    {
        void Incluir(NotaFiscalSaidaDuplicata notaFiscalSaidaDuplicata);
    }
}
