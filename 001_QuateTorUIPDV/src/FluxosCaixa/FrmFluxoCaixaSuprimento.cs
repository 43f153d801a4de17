using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Suprimento;

namespace QuateTor.UI.PDV.FluxosCaixa
{
    /// <summary>
    /// Cash supply (suprimento), reached from the supervisor menu as the withdrawal is: the amount
    /// put into the drawer, [Enter] records it through IFluxoCaixaService and prints it when a
    /// printer is set, [Esc] leaves.
    /// </summary>
    public class FrmFluxoCaixaSuprimento : FrmFluxoCaixaAbertura
    {
        public FrmFluxoCaixaSuprimento(Operador operador) : base(operador)
        {
            Text = "Suprimento de Caixa";
            EscreveDescricao("Suprimento do caixa", "Informe o valor do suprimento [Enter] Confirma [ESC] Sair");
        }

        protected override FluxoCaixa Registrar(FluxoCaixa fluxoCaixa)
        {
            return _fluxoCaixaService.FazerSuprimentoCaixa(fluxoCaixa);
        }

        protected override void Imprimir(FluxoCaixa fluxoCaixa)
        {
            ModeloSuprimento01.Imprimir(FrmFrenteCaixaGenerico.impressoraConfigurada, fluxoCaixa, FrmFrenteCaixaGenerico.EmpresaLogada.RazaoSocial);
        }
    }
}
