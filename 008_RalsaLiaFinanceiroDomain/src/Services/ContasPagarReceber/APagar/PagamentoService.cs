/*
 * Records an at-sight payment on an outgoing invoice in the books. Cash goes to LivroCaixa, and
 * every other type goes to a bank account movement. Each method returns early for the other case,
 * so for a given payment only one of the two writes anything. Both methods take the historico id
 * from the empresa's first historico configuration. Disposing the service disposes all four
 * injected dependencies.
 */
#region

using System;
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Historicos;

#endregion

namespace RalsaLia.Financeiro.Domain.Services.ContasPagarReceber.APagar
{
    public class PagamentoService : IPagamentoService
    {
        private readonly IContaPagarService _contaPagarService;
        private readonly IHistoricoConfiguracaoService _historicoConfiguracaoService;
        private readonly IBancoContaMovimentoRepository _bancoContaMovimentoRepository;
        private readonly ILivroCaixaRepository _livroCaixaRepository;

        public PagamentoService(
            IContaPagarService contaPagarService,
            IHistoricoConfiguracaoService historicoConfiguracaoService,
            IBancoContaMovimentoRepository bancoContaMovimentoRepository,
            ILivroCaixaRepository livroCaixaRepository)
        {
            _contaPagarService = contaPagarService;
            _historicoConfiguracaoService = historicoConfiguracaoService;
            _bancoContaMovimentoRepository = bancoContaMovimentoRepository;
            _livroCaixaRepository = livroCaixaRepository;
        }

        /// <summary>
        /// Skips cash. For any other type it builds an unreconciled movement of type
        /// PagamentoComCartao. Origem joins a fixed tag with the empresa, invoice and payment ids,
        /// so empresa 1, invoice 25 and payment 3 give NFSAIDA|1|25|3. Only Cartao and Cheque then
        /// fill in the account and HistoricoId.
        /// </summary>
        public void IncluirBancoContaMovimentoCartaoPelaNotaFiscalSaidaPagamentoAVista(
            NotaFiscalSaidaPagamentoAVista avista)
        {
            if (avista.Tipo == NotaFiscalSaidaPagamentoAVistaTipo.Dinheiro)
                return;

            // Uses the first configuration the service returns for the empresa, so which one is
            // used depends on that service's ordering.
            var historicoConfiguracao = _historicoConfiguracaoService.ObterTodosPorEmpresaId(avista.EmpresaId).FirstOrDefault();

            // CartaoMovimento.Cartao is read here for every non-cash type, cheques included, so it
            // must be set before this method is called.
            var bancoContaMovimento = new BancoContaMovimento
            {
                EmpresaId = avista.EmpresaId,
                Origem = String.Format("{0}|{1}|{2}|{3}", "NFSAIDA", avista.EmpresaId, avista.NotaFiscalSaidaId, avista.NotaFiscalSaidaPagamentoAVistaId),
                Tipo = BancoContaMovimentoTipo.PagamentoComCartao,
                Conciliado = BancoContaMovimentoConciliado.NaoConciliado,
                Valor = avista.Valor,
                Data = avista.Data,
                Sistema = BancoContaMovimentoSistemaTipo.Financeiro,
                CartaoId = avista.CartaoMovimento.Cartao.CartaoId,
                NaturezaConta = avista.NaturezaConta,
                PlanoContaId = avista.PlanoContasId
            };

            // For a card payment, the account is the card's linked BancoConta and the historico is
            // the card-entry one.
            if (avista.Tipo == NotaFiscalSaidaPagamentoAVistaTipo.Cartao)
            {
                bancoContaMovimento.BancoConta = new BancoConta
                {
                    BancoContaId = avista.CartaoMovimento.Cartao.Conta.BancoContaId
                };
                bancoContaMovimento.HistoricoId = historicoConfiguracao.HistoricoEntradaCartaoId;
            }
            else if (avista.Tipo == NotaFiscalSaidaPagamentoAVistaTipo.Cheque)
            {
                // For a cheque, the account is described by the cheque's bank code, agency and
                // account number, built as new objects rather than loaded, and the historico is
                // the cheque-entry one. Any other type is stored with BancoConta and HistoricoId
                // left unset.
                bancoContaMovimento.BancoConta = new BancoConta
                {
                    Agencia = new BancoAgencia
                    {
                        BancoId = avista.ChequeRecebido.Cheque.CodigoBanco,
                        BancoAgenciaId = avista.ChequeRecebido.Cheque.Agencia
                    },
                    BancoContaId = avista.ChequeRecebido.Cheque.Conta
                };

                bancoContaMovimento.HistoricoId = historicoConfiguracao.HistoricoEntradaChequeId;
            }

            _bancoContaMovimentoRepository.Incluir(bancoContaMovimento);
        }

        /// <summary>
        /// Records only cash payments, using the cash-entry historico. Origem and Complemento are
        /// stored as empty strings rather than null.
        /// </summary>
        public void IncluirLivroCaixaPelaNotaFiscalSaidaPagamentoAVista(NotaFiscalSaidaPagamentoAVista avista)
        {
            if (avista.Tipo != NotaFiscalSaidaPagamentoAVistaTipo.Dinheiro)
                return;

            var historicoConfiguracao = _historicoConfiguracaoService.ObterTodosPorEmpresaId(avista.EmpresaId).FirstOrDefault();

            var livroCaixa = new LivroCaixa
            {
                EmpresaId = avista.EmpresaId,
                Data = avista.Data,
                HistoricoId = historicoConfiguracao.HistoricoEntradaDinheiroId,
                Valor = avista.Valor,
                Origem = "",
                Sistema = BancoContaMovimentoSistemaTipo.Financeiro,
                Complemento = ""
            };

            _livroCaixaRepository.Incluir(livroCaixa);
        }

        /// <summary>
        /// Disposes all four injected dependencies, the nested services included, so none of them
        /// should outlive this service.
        /// </summary>
        public void Dispose()
        {
            _contaPagarService.Dispose();
            _historicoConfiguracaoService.Dispose();
            _bancoContaMovimentoRepository.Dispose();
            _livroCaixaRepository.Dispose();
        }
    }
}
