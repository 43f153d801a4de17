using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.PDV.FluxosCaixa
{
    /// <summary>
    /// A cash left open on an earlier day (IFluxoCaixaService.ExisteMovimentoPendente) must be
    /// closed before selling: a supervisor or manager closes it here, a plain operator is stopped.
    /// </summary>
    public class MovimentoPendente
    {
        public bool ResolverMovimentoPendente(FrmFrenteCaixaGenerico frenteCaixa)
        {
            var fluxoCaixaService = CompositionRoot.Resolve<IFluxoCaixaService>();
            if (!fluxoCaixaService.ExisteMovimentoPendente())
                return true;
            if (FrmFrenteCaixaGenerico.operadorLogado.TipoOperador == EnumTipoOperador.Operador)
                return false;
            new FrmFluxoCaixaFechamento(FrmFrenteCaixaGenerico.operadorLogado, MensagemTela.MensagemMovimentoPendente, "Feche o caixa do dia anterior [F4] Confirma [ESC] Sair").ShowDialog(frenteCaixa);
            return !fluxoCaixaService.ExisteMovimentoPendente();
        }
    }
}
