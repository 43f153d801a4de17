/*
 * Persistence contract for NotaFiscalSaida. It inserts, cancels, sets a NotaFiscalSaidaSituacao,
 * deletes, and queries by id, by especie string or in full.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaRepository : IDisposable
    {
        NotaFiscalSaida Incluir(NotaFiscalSaida notaFiscalSaida);
        /// <summary>
        /// motivoCancelamento defaults to an empty string, so a caller can cancel with only the id
        /// and the date.
        /// </summary>
        void CancelarNotaFiscalSaida(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "");
        void DefinirSituacao(int notaFiscalSaidaId, NotaFiscalSaidaSituacao situacao);
        /// <summary>
        /// Deletion needs the company id and the TipoNotaFiscal as well as the invoice id.
        /// </summary>
        void Excluir(int empresaId, TipoNotaFiscal tipo, int notaFiscalSaidaSaidaId);
        NotaFiscalSaida ObterPorId(int notaFiscalSaidaSaidaId);
        IEnumerable<NotaFiscalSaida> ObterTodasPorEspecie(string especie);
        IEnumerable<NotaFiscalSaida> ObterTodas();
    }
}
