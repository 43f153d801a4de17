/*
 * Includes a FluxoCaixaFechamento and returns the resulting instance; no reads are declared.
 */
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface IFluxoCaixaFechamentoService
    {
        FluxoCaixaFechamento Incluir(FluxoCaixaFechamento fluxoCaixaFechamento);
    }
}
