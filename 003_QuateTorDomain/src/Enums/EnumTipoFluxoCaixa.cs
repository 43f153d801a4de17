namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Movimentos do fluxo de caixa.
    /// </summary>
    public enum EnumTipoFluxoCaixa
    {
        Abertura = 1,
        AberturaCaixa = Abertura,
        AberturaLiberadaSupervisor = 2,
        Sangria = 3,
        Suprimento = 4,
        Fechamento = 5,
        FechamentoCaixa = Fechamento
    }
}
