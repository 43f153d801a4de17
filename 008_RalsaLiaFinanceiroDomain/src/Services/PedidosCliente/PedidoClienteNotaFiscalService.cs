using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente;
using RalsaLia.Financeiro.Domain.Validation.PedidosCliente.PedidosClienteAgrupados;

namespace RalsaLia.Financeiro.Domain.Services.PedidosCliente
{
    /// <summary>
    /// Links customer orders to an outgoing tax receipt. Links are removed by receipt id as a
    /// whole, not one by one.
    /// </summary>
    public class PedidoClienteNotaFiscalService : IPedidoClienteNotaFiscalService
    {
        private readonly IPedidoClienteNotaFiscalRepository _pedidoClienteNotaFiscalRepository;
        private readonly IPedidoClienteRepository _pedidoClienteRepository;

        #region Construtor

        public PedidoClienteNotaFiscalService(IPedidoClienteNotaFiscalRepository pedidoClienteNotaFiscalRepository, IPedidoClienteRepository pedidoClienteRepository)
        {
            _pedidoClienteNotaFiscalRepository = pedidoClienteNotaFiscalRepository;
            _pedidoClienteRepository = pedidoClienteRepository;
        }

        #endregion

        /// <summary>
        /// The whole batch is validated as one unit. If any link fails, nothing is stored and the
        /// caller gets no signal.
        /// </summary>
        public void Incluir(IEnumerable<PedidoClienteNotaFiscal> pedidoClienteNotaFiscal)
        {
            if (new PedidoClienteNotaFiscalAptoParaInclusaoValidation(_pedidoClienteRepository).Validate(pedidoClienteNotaFiscal).IsValid)
                _pedidoClienteNotaFiscalRepository.Incluir(pedidoClienteNotaFiscal);
        }

        /// <summary>
        /// Removes every order link for the receipt at once. Callers that need the linked orders
        /// must read them first.
        /// </summary>
        public void ExcluirPorNfId(int nfId)
        {
            _pedidoClienteNotaFiscalRepository.ExcluirPorNfId(nfId);
        }

        public IEnumerable<PedidoClienteNotaFiscal> ObterPorNfId(int nfId)
        {
            return _pedidoClienteNotaFiscalRepository.ObterPorNfId(nfId);
        }

        public IEnumerable<PedidoClienteNotaFiscal> ObterTodas()
        {
            return _pedidoClienteNotaFiscalRepository.ObterTodas();
        }

        public void Dispose()
        {
            _pedidoClienteNotaFiscalRepository.Dispose();
        }
    }
}
