/*
 * Declares the lifecycle of NotaFiscalSaidaModel: creation, cancellation with a date and optional
 * reason, direct situation changes, deletion, lookup by id, and listings split by espécie.
 */
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas
{
    public interface INotaFiscalSaidaAppService : IDisposable
    {
        NotaFiscalSaidaModel Incluir(NotaFiscalSaidaModel notaFiscalSaidaModel);


        /// <summary>
        /// motivoCancelamento is optional, so callers can cancel with only the id and the date.
        /// </summary>
        void CancelarNotaFiscalSaida(int notaFiscalSaidaModelId, DateTime dataCancelamento, string motivoCancelamento = "");

        /// <summary>
        /// The three DefinirSituacao methods take only the id, with no date or reason, unlike
        /// CancelarNotaFiscalSaida.
        /// </summary>
        void DefinirSituacaoComoNormal(int notaFiscalSaidaId);

        void DefinirSituacaoComoCancelada(int notaFiscalSaidaId);

        void DefinirSituacaoComoAguardando(int notaFiscalSaidaId);

        void Excluir(int nnotaFiscalSaidaModelId); 

        NotaFiscalSaidaModel ObterPorId(int notaFiscalSaidaModelId);
                
        /// <summary>
        /// No ObterTodasPorEspecie method takes an argument. The espécie is chosen by which method
        /// is called.
        /// </summary>
        IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNFE();

        IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieCFE();

        IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNFCE();

        IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNF();

        IEnumerable<NotaFiscalSaidaModel> ObterTodas();
    }
}
