/*
 * Handles payments at the point of sale. Inclusion validates a payment against payment methods,
 * operators, sales and client cards, and stores at most one attached cheque or client-card payment
 * before the payment itself. Cancelling by sale updates payment status and deactivates the linked
 * cheques, and deleting removes payments and then their cheques and card entries. The rest
 * delegates change and total calculations to static calculators, or groups payments not yet used
 * in a cash closing by payment method for the closing summary.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.Pagamentos;
using QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services.Pdvs
{
    public class PagamentoService : IPagamentoService
    {
        private readonly IPagamentoRepository _pagamentoRepository;
        private readonly IVendaRepository _vendaRepository;
        private readonly IFormaPagamentoRepository _formaPagamentoRepository;
        private readonly IOperadorRepository _operadorRepository;
        private readonly IChequeRepository _chequeRepository;
        private readonly ICartaoClienteRepository _cartaoClienteRepository;
        public PagamentoService(
            IPagamentoRepository pagamentoRepository,
            IVendaRepository vendaRepository,
            IFormaPagamentoRepository formaPagamentoRepository,
            IOperadorRepository operadorRepository,
            IChequeRepository chequeRepository,
            ICartaoClienteRepository cartaoClienteRepository)
        {
            _pagamentoRepository = pagamentoRepository;
            _vendaRepository = vendaRepository;
            _formaPagamentoRepository = formaPagamentoRepository;
            _operadorRepository = operadorRepository;
            _chequeRepository = chequeRepository;
            _cartaoClienteRepository = cartaoClienteRepository;
        }

        public Pagamento Incluir(Pagamento pagamento)
        {
            // The result is stored on the payment even when invalid, so callers read the errors
            // from the returned object.
            ValidationResult validationResult = new PagamentoAptoParaInclusaoValidation(_formaPagamentoRepository, _operadorRepository, _vendaRepository, _cartaoClienteRepository).Validate(pagamento);
            pagamento.ValidationResult = validationResult;
            if (validationResult.IsValid)
            {
                // Cheque must be non-null here because its Valor is read. The card payment is
                // checked only when the cheque value is zero or less, so at most one of the two is
                // stored.
                if (pagamento.Cheque.Valor > 0)
                {
                    // A cheque with a positive value that fails its own validation is skipped, yet
                    // the payment below is still stored.
                    if (pagamento.Cheque.IsValid())
                    {
                        pagamento.Cheque = _chequeRepository.Incluir(pagamento.Cheque);
                    }
                }
                else if (pagamento.PagamentoCartaoCliente.Valor > 0)
                {
                    // The stored card payment replaces the original so the payment holds the
                    // version returned by the repository.
                    pagamento.PagamentoCartaoCliente = _pagamentoRepository.IncluirPagamentoCartaoCliente(pagamento.PagamentoCartaoCliente);
                }
                // Runs after the cheque or card entry so the payment is stored with those returned
                // instances attached.
                pagamento = _pagamentoRepository.Incluir(pagamento);
            }
            // Returns the stored instance on success, or the original object with its failed
            // ValidationResult.
            return pagamento;
        }

        public void DefinirStatusParaFinalizadoPorVendaId(long vendaId)
        {
            _pagamentoRepository.AlterarStatusPagamentoPorVendaId(vendaId, EnumPagamentoStatus.Finalizado);
        }

        public void DefinirStatusParaCanceladoPorVendaId(long vendaId)
        {
            // The status change for every payment of the sale happens before the sale is reloaded.
            // The cheque deactivation below works from the sale's payment list.
            _pagamentoRepository.AlterarStatusPagamentoPorVendaId(vendaId, EnumPagamentoStatus.Cancelado);

            var pagamentos = _vendaRepository.ObterPorId(vendaId).Pagamentos;
            if (pagamentos.Count() == 0)
            {
                return;
            }
            foreach (var pag in pagamentos)
            {
                // Cheques with id 0 were never stored, so only stored cheques are deactivated.
                if (pag.Cheque != null && pag.Cheque.ChequeId != 0)
                {
                    _chequeRepository.DesativarCheque(pag.Cheque.ChequeId);
                }
            }
        }

        public IEnumerable<Pagamento> ObterPorVenda(long vendaId)
        {
            return _pagamentoRepository.ObterPorVenda(vendaId);
        }

        public Pagamento ObterPorId(long pagamentoId)
        {
            return _pagamentoRepository.ObterPorId(pagamentoId);
        }

        public IEnumerable<Pagamento> ObterPorFechamentoId(long fechamentoId)
        {
            return _pagamentoRepository.ObterPorFechamentoId(fechamentoId);
        }

        public IEnumerable<Pagamento> ObterTodos()
        {
            return _pagamentoRepository.ObterTodos();
        }

        /// <summary>
        /// Both calculations are done by static calculators. This service adds nothing to their
        /// results.
        /// </summary>
        public decimal ObterValorParaLiquidacaoTotal(Entities.Vendas.Venda venda)
        {
            return CalculaValorParaLiquidacaoTotal.Calcular(venda);
        }

        public decimal ObterValorDoTroco(decimal valorVenda, decimal valorPago)
        {
            return VendaItemCalculaTroco.Calcular(valorVenda, valorPago);
        }

        public void Excluir(IEnumerable<Pagamento> pagamentos)
        {
            // A null list is ignored, while an empty list still reaches the repository.
            if (pagamentos == null)
                return;

            // Payments are removed before their cheques and card entries. Each payment must carry
            // non-null Cheque and PagamentoCartaoCliente, since both ids are read.
            _pagamentoRepository.Excluir(pagamentos);

            foreach (var pag in pagamentos)
            {
                _chequeRepository.Excluir(pag.Cheque.ChequeId);
                _pagamentoRepository.ExcluirPagamentoCartaoCliente(pag.PagamentoCartaoCliente.PagamentoCartaoClienteId);
            }
        }

        //FECHAMENTO
        public IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamento()
        {
            return _pagamentoRepository.ObterPagamentoNaoUtilizadoNoFechamento();
        }

        public IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento()
        {
            // ToList runs the repository query once and FindAll keeps finalised payments. Grouping
            // by method id and description then yields one summary per method with summed values,
            // for example cash payments of 10 and 15 giving ValorPago 25. Only FormaPagamento and
            // the three sums are set on each summary.
            return _pagamentoRepository.ObterPagamentoNaoUtilizadoNoFechamento().ToList().FindAll(x => x.Status == EnumPagamentoStatus.Finalizado)
                .GroupBy(f => new { f.FormaPagamento.FormaPagamentoId, f.FormaPagamento.Descricao })
                .Select(i => new Pagamento()
                {
                    FormaPagamento = new FormaPagamento()
                    {
                        FormaPagamentoId = i.Key.FormaPagamentoId,
                        Descricao = i.Key.Descricao,
                    },
                    ValorInformado = i.Sum(s => s.ValorInformado),
                    ValorPago = i.Sum(s => s.ValorPago),
                    ValorTroco = i.Sum(s => s.ValorTroco),
                });
        }

        public IEnumerable<Pagamento> ObterPagamentoCanceladoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento()
        {
            // Same grouping as the finalised summary but for cancelled payments. Unlike the
            // finalised list, cancelled totals are not mixed into it.
            return _pagamentoRepository.ObterPagamentoNaoUtilizadoNoFechamento().ToList().FindAll(x => x.Status == EnumPagamentoStatus.Cancelado)
                .GroupBy(f => new { f.FormaPagamento.FormaPagamentoId, f.FormaPagamento.Descricao })
                .Select(i => new Pagamento()
                {
                    FormaPagamento = new FormaPagamento()
                    {
                        FormaPagamentoId = i.Key.FormaPagamentoId,
                        Descricao = i.Key.Descricao,
                    },
                    ValorInformado = i.Sum(s => s.ValorInformado),
                    ValorPago = i.Sum(s => s.ValorPago),
                    ValorTroco = i.Sum(s => s.ValorTroco),
                });
        }
    }
}
