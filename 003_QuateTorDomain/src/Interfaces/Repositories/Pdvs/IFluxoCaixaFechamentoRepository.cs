using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    /// <summary>
    /// Cash closings can only be added here. The returned instance is what the caller should use
    /// afterwards.
    /// </summary>
    public interface IFluxoCaixaFechamentoRepository
    {
        /// <summary>
        /// Incluir um fechamento do fluxo de caixa
        /// </summary>
        FluxoCaixaFechamento Incluir(FluxoCaixaFechamento fluxoCaixaFechamento);
    }
}
