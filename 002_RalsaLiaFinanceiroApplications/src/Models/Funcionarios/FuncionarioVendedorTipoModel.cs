/*
 * Seller roles are numbered 1 to 3, so the default 0 names no role.
 */
namespace RalsaLia.Financeiro.Applications.Models.Funcionarios
{
    public enum FuncionarioVendedorTipoModel
    {
        Operador = 1,
        Supervisor = 2,
        Gerente = 3
    }
}
