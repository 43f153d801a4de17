namespace QuateTor.UI.ConfiguradorPDV.Relatorios.Filtros
{
    /// <summary>
    /// Whether the PDV prints the withdrawal (sangria, field 5) and cash closing (field 6) reports.
    /// </summary>
    public class FrmConfiguracaoRelatorioFluxoCaixa : FrmCamposConfiguracao
    {
        public FrmConfiguracaoRelatorioFluxoCaixa() : base("Relatórios do Fluxo de Caixa")
        {
            Campo(5, "Imprimir sangria", NaoSim);
            Campo(6, "Imprimir fechamento de caixa", NaoSim);
            Concluir();
        }
    }
}
