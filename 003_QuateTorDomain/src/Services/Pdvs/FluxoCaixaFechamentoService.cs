/*
 * Records a cash-register closing and then attaches pending payments and sales to it. Incluir
 * saves the closing through its repository first. It then passes the id taken from the returned
 * entity to the payment and sale repositories, so the closing must be stored before either link
 * step runs.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.Domain.Services.Pdvs
{
    public class FluxoCaixaFechamentoService : IFluxoCaixaFechamentoService
    {
        private readonly IFluxoCaixaFechamentoRepository _fluxoCaixaFechamentoRepository;
        private readonly IPagamentoRepository _pagamentoRepository;
        private readonly IVendaRepository _vendaRepository;

        public FluxoCaixaFechamentoService(IFluxoCaixaFechamentoRepository fluxoCaixaFechamentoRepository, 
            IPagamentoRepository pagamentoRepository, IVendaRepository vendaRepository)
        {
            _fluxoCaixaFechamentoRepository = fluxoCaixaFechamentoRepository;
            _pagamentoRepository            = pagamentoRepository;
            _vendaRepository                = vendaRepository;
        }

        public FluxoCaixaFechamento Incluir(FluxoCaixaFechamento fluxoCaixaFechamento)
        {
            // The id used below comes from the object this call returns, not from the argument, so
            // both linking calls depend on the repository filling it in.
            var fluxoDeCaixaFechamento = _fluxoCaixaFechamentoRepository.Incluir(fluxoCaixaFechamento);
            _pagamentoRepository.UnirPagamentoNoFechamento(fluxoDeCaixaFechamento.FluxoCaixaFechamentoId);
            _vendaRepository.UnirVendasNoFechamento(fluxoDeCaixaFechamento.FluxoCaixaFechamentoId);
            
            return fluxoDeCaixaFechamento;
        }
    }
}
