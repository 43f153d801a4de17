/*
 * Service contract that mirrors INotaFiscalSaidaCfeRepository member for member: insert, cancel by
 * entity, delete by output invoice id, and look up by invoice id or by sale and point-of-sale ids.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaCfeService : IDisposable
    {
        NotaFiscalSaidaCfe Incluir(NotaFiscalSaidaCfe notaFiscalSaidaCfe);
        void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfe notaFiscalSaidaCfe);
        void Excluir(int notaFiscalSaidaId);
        NotaFiscalSaidaCfe ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId);
        NotaFiscalSaidaCfe ObterPorVendaIdEPdvId(long vendaId, int pdvId);
        IEnumerable<NotaFiscalSaidaCfe> ObterTodos();
    }
}
