/*
 * Values are set explicitly to 1, 2 and 9, so the default 0 matches no member.
 */
namespace RalsaLia.Financeiro.Applications.Models.FornecedoresClientes
{
    public enum IndicadorInscricaoEstadualModel
    {
        ContribuinteICMS = 1,
        ContribuinteIsentoICMS = 2,
        NaoContribuinteICMS = 9
    }
}
