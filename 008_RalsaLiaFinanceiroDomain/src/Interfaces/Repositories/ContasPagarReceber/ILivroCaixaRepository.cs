/*
 * Write-only access to cash-book entries: Incluir adds one and returns a LivroCaixa.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber
{
    public interface ILivroCaixaRepository : IDisposable
    {
        LivroCaixa Incluir(LivroCaixa livroCaixa);
    }
}
