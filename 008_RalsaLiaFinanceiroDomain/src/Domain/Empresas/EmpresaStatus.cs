/*
 * Company states: active, inactive, returned, closed or blocked, coded 0 to 4.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Empresas
{
    public enum EmpresaStatus
    {
        Ativa = 0,
        Inativa = 1,
        Devolvida = 2,
        Encerrada = 3,
        Bloqueada = 4
    }
}
