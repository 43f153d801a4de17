/*
 * Describes an employee or seller of a company with a numeric code, name, Senha string, type and
 * active flag.
 */
namespace RalsaLia.Financeiro.Applications.Models.Funcionarios
{
    public class FuncionarioVendedorModel
    {
        public int FuncionarioVendedorId { get; set; }
        public int EmpresaId { get; set; }
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Senha { get; set; }
        public FuncionarioVendedorTipoModel Tipo { get; set; }
        public bool Ativo { get; set; }
    }
}
