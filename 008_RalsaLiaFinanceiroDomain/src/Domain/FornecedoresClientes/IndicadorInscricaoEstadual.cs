/*
 * State registration indicator, with codes 1, 2 and 9 that are not contiguous.
 */
namespace RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes
{
    public enum IndicadorInscricaoEstadual
    {
        ContribuinteICMS = 1,
        ContribuinteIsentoICMS = 2,
        NaoContribuinteICMS = 9
    }
}
