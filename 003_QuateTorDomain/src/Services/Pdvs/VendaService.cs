/*
 * Coordinates the life of a point-of-sale sale: creation with its orders, fiscal document records,
 * status changes, and customer and seller updates. It also applies sale-level discount, surcharge
 * and other amounts and spreads them over the items. Writes go through several repositories in a
 * fixed order. Validation rules live in the entity and in validator classes; failures are reported
 * through Venda.ValidationResult, or silently skip the write in update methods that return
 * nothing. Read methods attach payments, and sometimes orders, to the sales the repository
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.Vendas.Vendas;
using QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Domain.Services.Pdvs
{
    public class VendaService : IVendaService
    {
        private readonly IVendaRepository _vendaRepository;
        private readonly IEmpresaRepository _empresaRepository;
        private readonly IOperadorRepository _operadorRepository;
        private readonly IClienteRepository _clienteRepository;
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;
        private readonly IVendaItemRepository _vendaItemRepository;
        private readonly IVendaPedidoRepository _vendaPedidoRepository;
        private readonly IPagamentoRepository _pagamentoRepository;

        public VendaService(IVendaRepository vendaRepository, IEmpresaRepository empresaRepository, 
            IOperadorRepository operadorRepository, IClienteRepository clienteRepository, 
            IFluxoCaixaRepository fluxoCaixaRepository, IVendaItemRepository vendaItemRepository, 
            IVendaPedidoRepository vendaPedidoRepository, IPagamentoRepository pagamentoRepository)
        {
            _vendaRepository = vendaRepository;
            _empresaRepository = empresaRepository;
            _operadorRepository = operadorRepository;
            _clienteRepository = clienteRepository;
            _fluxoCaixaRepository = fluxoCaixaRepository;
            _vendaItemRepository = vendaItemRepository;
            _vendaPedidoRepository = vendaPedidoRepository;
            _pagamentoRepository = pagamentoRepository;
        }

        /// <summary>
        /// Three entity checks run first and return the sale unchanged, without setting
        /// ValidationResult, if the recipient, issuer or sale is invalid; Destinatario and Emitente
        /// must be non-null. Only then does the repository-backed validation run, and its result is
        /// stored on the sale.
        /// </summary>
        public Venda Incluir(Venda venda)
        {
            if (!venda.Destinatario.IsValid()) { return venda; }

            if (!venda.Emitente.IsValid()) { return venda; }

            if (!venda.IsValid()) { return venda; }

            var validacao = new VendaAptoParaInclusaoValidation(_empresaRepository, _operadorRepository, _clienteRepository, _fluxoCaixaRepository).Validate(venda);
            venda.ValidationResult = validacao;

            if (!validacao.IsValid)
            {
                return venda;
            }

            // A sale without a seller is given an empty Operador before saving, so the repository
            // never receives a null Vendedor from this method.
            if (venda.Vendedor == null)
            {
                venda.Vendedor = new Operador();
            }

            // The repository's returned sale replaces the argument. Its VendaId is then copied to
            // every order before the orders are stored, so orders are saved only after the sale,
            // and Pedidos must be non-null.
            venda = _vendaRepository.Incluir(venda);

            if (venda.Pedidos.Count > 0)
            {
                foreach (var pedido in venda.Pedidos)
                {
                    pedido.VendaId = venda.VendaId;
                }

                _vendaPedidoRepository.Incluir(venda.Pedidos);
            }

            return venda;
        }

        public void IncluirVendaCfe(VendaCfe vendaCfe)
        {
            // The fiscal record is stored only if its VendaId matches an existing sale; otherwise
            // a plain Exception is thrown and nothing is written.
            var venda = _vendaRepository.ObterPorId(vendaCfe.VendaId);

            if (venda != null)
            {
                _vendaRepository.IncluirVendaCfe(vendaCfe);
            }
            else
            {
                var exception = new Exception("Não existe venda cadastrada, para incluir venda cfe!");
                throw exception;
            }
        }

        public void IncluirVendaNfce(VendaNfce vendaNfce)
        {
            // Same existence check as IncluirVendaCfe, applied to the NFC-e record.
            var venda = _vendaRepository.ObterPorId(vendaNfce.VendaId);

            if (venda != null)
            {
                _vendaRepository.IncluirVendaNfce(vendaNfce);
            }
            else
            {
                var exception = new Exception("Não existe venda cadastrada, para incluir venda nfce!");
                throw exception;
            }
        }

        public void DefinirStatusAberto(long vendaId)
        {
            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Aberto);
        }

        public void DefinirStatusPagamento(long vendaId)
        {
            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Pagamento);
        }

        public void DefinirStatusFinalizado(long vendaId)
        {
            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Finalizado);
        }

        public void DefinirStatusTransmitindo(long vendaId)
        {
            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Transmitindo);
        }

        public void DefinirStatusEnviado(long vendaId)
        {
            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Enviado);
        }

        /// <summary>
        /// Orders linked to the sale are cancelled before the sale's status changes to Cancelado.
        /// </summary>
        public void DefinirStatusCancelado(long vendaId)
        {
            _vendaPedidoRepository.CancelarPorVendaId(vendaId);

            _vendaRepository.DefinirStatus(vendaId, EnumVendaStatus.Cancelado);
        }

        /// <summary>
        /// With neither client nor recipient, the stored recipient is removed and no validation
        /// runs. Otherwise the client is changed only if VendaAptoParaAtualizarClienteValidation
        /// passes, and a failure is not reported to the caller.
        /// </summary>
        public void RedefinirCliente(Venda venda)
        {
            if (venda.Cliente == null && venda.Destinatario == null)
            {
                _vendaRepository.ExcluirDestinatatio(venda.VendaId);
                return;
            }

            var validacao = new VendaAptoParaAtualizarClienteValidation(_clienteRepository).Validate(venda);

            if (validacao.IsValid)
            {
                _vendaRepository.RedefinirCliente(venda);
            }
        }

        /// <summary>
        /// A seller that fails VendaAptoParaAtualizarOperadorValidation is dropped without any
        /// signal to the caller.
        /// </summary>
        public void RedefinirVendedor(Venda venda)
        {
            var validacao = new VendaAptoParaAtualizarOperadorValidation(_operadorRepository).Validate(venda);

            if (validacao.IsValid)
            {
                _vendaRepository.RedefinirVendedor(venda);
            }
        }

        public void DefinirConsumidorCpfCnpj(long vendaId, string consumidorCpfCnpj)
        {
            // A temporary Venda carrying only the id and the document with masks removed by
            // Texto.RemoveMascaras is built just to run the consumer validation.
            var venda = new Venda {VendaId = vendaId, ConsumidorCpfCnpj = Texto.RemoveMascaras(consumidorCpfCnpj)};
            var validacao = new VendaAptoParaAtualizarConsumidorValidation().Validate(venda);

            if (validacao.IsValid)
            {
                _vendaRepository.RedefinirConsumidorCpfCnpj(vendaId, consumidorCpfCnpj);
            }
        }

        /// <summary>
        /// Order matters: the entity validates and applies the discount, and the sale-level value
        /// is persisted. The discount is then spread over the items by RateioDescontoItens using
        /// the sum of item values, and the items are saved. Unlike surcharge and other, a zero
        /// discount is not short-circuited, so it still goes through validation and persistence.
        /// </summary>
        public Venda DefinirDesconto(Venda venda, decimal valorDesconto)
        {
            venda.ValidationResult = venda.DefinirValorDesconto(valorDesconto);

            if (!venda.ValidationResult.IsValid)
            {
                return venda;
            }

            _vendaRepository.DefinirDesconto(venda.VendaId, valorDesconto);

            venda.Itens = RateioDescontoItens.RatiarDescontoDaVendaNosItens(
                venda.ObterSomaDoValorItem(), valorDesconto, venda.Itens).ToList();

            _vendaItemRepository.DefinirDescontoRatiado(venda.Itens);

            return venda;
        }

        public Venda DefinirAcrescimo(Venda venda, decimal valorAcrescimo)
        {
            // A zero surcharge returns at once, leaving ValidationResult and the stored values as
            // they were.
            if (valorAcrescimo == decimal.Zero)
            {
                return venda;
            }

            venda.ValidationResult = venda.DefinirValorAcrescimo(valorAcrescimo);

            if (!venda.ValidationResult.IsValid)
            {
                return venda;
            }

            _vendaRepository.DefinirAcrescimo(venda.VendaId, valorAcrescimo);

            venda.Itens = RateioAcrescimoItens.RatiarAcrescimoDaVendaNosItens(
                venda.ObterSomaDoValorItem(), valorAcrescimo, venda.Itens).ToList();

            _vendaItemRepository.DefinirAcrescimoRatiado(venda.Itens);

            return venda;
        }

        /// <summary>
        /// Follows the same steps as DefinirAcrescimo for the 'outro' amount, with the spread over
        /// the items done by RateioValorOutroItens.
        /// </summary>
        public Venda DefinirOutro(Venda venda, decimal valorOutro)
        {
            if (valorOutro == decimal.Zero)
            {
                return venda;
            }

            venda.ValidationResult = venda.DefinirValorOutro(valorOutro);

            if (!venda.ValidationResult.IsValid)
            {
                return venda;
            }

            _vendaRepository.DefinirValorOutro(venda.VendaId, valorOutro);

            venda.Itens = RateioValorOutroItens.RatiarValorOutroDaVendaNosItens(
                venda.ObterSomaDoValorItem(), valorOutro, venda.Itens).ToList();

            _vendaItemRepository.DefinirAcrescimoRatiado(venda.Itens);

            return venda;
        }

        public void DefinirValorTotal(long vendaId, decimal valorTotal)
        {
            _vendaRepository.DefinirValorTotal(vendaId, valorTotal);
        }

        /// <summary>
        /// Orders are deleted before the sale itself.
        /// </summary>
        public void Excluir(long vendaId)
        {
            _vendaPedidoRepository.ExcluirPorVendaId(vendaId);
            _vendaRepository.Excluir(vendaId);
        }

        /// <summary>
        /// Expects the sale to exist: a null result from the repository throws when Pagamentos is
        /// assigned.
        /// </summary>
        public Venda ObterPorId(long vendaId)
        {
            var venda = _vendaRepository.ObterPorId(vendaId);
            venda.Pagamentos = _pagamentoRepository.ObterPorVenda(vendaId).ToList();

            return venda;
        }

        public Venda ObterVendaComPedidosPorId(long vendaId)
        {
            var venda = _vendaRepository.ObterPorId(vendaId);
            venda.Pagamentos = _pagamentoRepository.ObterPorVenda(vendaId).ToList();
            venda.Pedidos = _vendaPedidoRepository.ObterPorVendaId(vendaId).ToList();
            
            return venda;
        }

        /// <summary>
        /// Returns at most one in-progress sale, searched by status priority Transmitindo, then
        /// Pagamento, then Aberto. If one sale is in Transmitindo and another in Aberto, the
        /// Transmitindo one is returned. When a sale is found its orders and payments are loaded,
        /// and with none found it returns null.
        /// </summary>
        public Venda ObterVendaAberto()
        {
            var venda = _vendaRepository.ObterVendaPorStatus(EnumVendaStatus.Transmitindo);

            if (venda == null)
            {
                venda = _vendaRepository.ObterVendaPorStatus(EnumVendaStatus.Pagamento);
            }

            if (venda == null)
            {
                venda = _vendaRepository.ObterVendaPorStatus(EnumVendaStatus.Aberto);
            }

            if (venda != null)
            {
                venda.Pedidos = _vendaPedidoRepository.ObterPorVendaId(venda.VendaId).ToList();
            }

            if (venda != null)
            {
                venda.Pagamentos = _pagamentoRepository.ObterPorVenda(venda.VendaId).ToList();
            }

            return venda;
        }

        public bool VendaFoiTotalmentePaga(Venda venda)
        {
            return VendaTotalmentePago.VendaFoiTotalmentePaga(venda);
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the closing has no sales.
        /// </summary>
        public IEnumerable<Venda> ObterPorFechamentoId(long fechamentoId)
        {
            var lista = _vendaRepository.ObterPorFechamentoId(fechamentoId).OrderBy(x => x.VendaId);

            if (lista.Count() == 0)
            {
                return null;
            }

            // The payment query spans from the emission date of the lowest VendaId to that of the
            // highest. Each sale then picks its payments from that single list by Venda.VendaId.
            // lista is a deferred OrderBy, so each enumeration here and by the caller sorts the
            // repository result again.
            var dataInicial = lista.FirstOrDefault().DataEmissao;
            var dataFinal   = lista.LastOrDefault().DataEmissao;
            var pagamentos  = _pagamentoRepository.ObterPorPeriodo(dataInicial, dataFinal).ToList();

            foreach (var venda in lista)
            {
                venda.Pagamentos = pagamentos.FindAll(x => x.Venda.VendaId == venda.VendaId);
            }

            return lista;
        }

        public IEnumerable<Venda> ObterTodos()
        {
            // All payments are loaded once and matched to each sale in memory by Venda.VendaId; a
            // payment whose Venda is null throws in the match.
            var pagamentos  = _pagamentoRepository.ObterTodos().ToList();
            var lista       = _vendaRepository.ObterTodos();

            foreach (var venda in lista)
            {
                venda.Pagamentos = pagamentos.FindAll(x => x.Venda.VendaId == venda.VendaId);
            }

            return lista;
        }

        public IEnumerable<Venda> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            // Sales and payments are read for the same period and joined in memory by
            // Venda.VendaId.
            var pagamentos  = _pagamentoRepository.ObterPorPeriodo(dataInicial, dataFinal).ToList();
            var lista       = _vendaRepository.ObterPorPeriodo(dataInicial, dataFinal);

            foreach (var venda in lista)
            {
                venda.Pagamentos = pagamentos.FindAll(x => x.Venda.VendaId == venda.VendaId);
            }

            return lista;    
        }
    }
}
