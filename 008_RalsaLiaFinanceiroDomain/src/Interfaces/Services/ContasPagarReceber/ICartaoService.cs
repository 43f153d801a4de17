/*
 * Read-only service for Cartao, where a single card lookup needs both the card id and the company
 * id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber
{
    public interface ICartaoService : IDisposable
    {
        Cartao ObterPorId(int cartaoId, int empresaId);
        IEnumerable<Cartao> ObterTodos();
    }
}
