/*
 * Provides read-only lookup of FormaPagamento records for the IFormaPagamentoService contract,
 * forwarding each call unchanged to IFormaPagamentoRepository.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class FormaRecebimentoService : IFormaPagamentoService
    {
        private readonly IFormaPagamentoRepository _formaRecebimentoRepository;

        public FormaRecebimentoService(IFormaPagamentoRepository formaRecebimentoRepository)
        {
            _formaRecebimentoRepository = formaRecebimentoRepository;
        }

        public FormaPagamento ObterPorId(int formaRecebimentoId)
        {
            return _formaRecebimentoRepository.ObterPorId(formaRecebimentoId);
        }

        /// <summary>
        /// soOsVisuais defaults to false and is passed through; any filtering it causes happens in
        /// the repository.
        /// </summary>
        public IEnumerable<FormaPagamento> ObterTodos(bool soOsVisuais = false)
        {
            return _formaRecebimentoRepository.ObterTodos(soOsVisuais);
        }
    }
}
