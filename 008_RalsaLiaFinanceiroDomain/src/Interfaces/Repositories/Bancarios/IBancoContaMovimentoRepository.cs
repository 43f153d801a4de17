/*
 * Write-only store for bank-account entries; Incluir hands back a BancoContaMovimento.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios
{
    public interface IBancoContaMovimentoRepository : IDisposable
    {
        BancoContaMovimento Incluir(BancoContaMovimento bancoContaMovimento);
    }
}
