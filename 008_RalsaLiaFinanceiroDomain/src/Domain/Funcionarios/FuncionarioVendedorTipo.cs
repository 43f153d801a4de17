/*
 * Seller roles coded 1 to 3; there is no member for 0.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Funcionarios
{
    public enum FuncionarioVendedorTipo
    {
        Operador = 1,
        Supervisor = 2,
        Gerente = 3
    }
}
