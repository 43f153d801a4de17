/*
 * Declares reads of CartaoModel, either one by cartaoId within an empresaId, or the full list, on
 * a disposable service.
 */
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber
{
    public interface ICartaoAppService : IDisposable
    {
        CartaoModel ObterPorId(int cartaoId, int empresaId);
        IEnumerable<CartaoModel> ObterTodos();
    }
}
