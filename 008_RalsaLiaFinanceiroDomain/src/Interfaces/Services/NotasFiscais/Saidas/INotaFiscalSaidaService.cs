/*
 * Service for NotaFiscalSaida that replaces the repository's generic situation setter and especie
 * string with one fixed method per situation and per especie.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaService : IDisposable
    {
        NotaFiscalSaida Incluir(NotaFiscalSaida notaFiscalSaida);
        /// <summary>
        /// Same signature as the repository's cancellation, including the empty-string default for
        /// motivoCancelamento.
        /// </summary>
        void CancelarNotaFiscalSaida(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "");
        void DefinirSituacaoComoNormal(int notaFiscalSaidaId);
        void DefinirSituacaoComoCancelada(int notaFiscalSaidaId);
        void DefinirSituacaoComoAguardando(int notaFiscalSaidaId);
        /// <summary>
        /// Deletion takes only the invoice id, whereas the repository also takes the company id and
        /// a TipoNotaFiscal.
        /// </summary>
        void Excluir(int notaFiscalSaidaSaidaId);
        NotaFiscalSaida ObterPorId(int notaFiscalSaidaSaidaId);
        IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNFE();
        IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieCFE();
        IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNFCE();
        IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNF();
        IEnumerable<NotaFiscalSaida> ObterTodas();
    }
}
