namespace RalsaLia.Financeiro.Domain.Domain.Funcionarios
{
    /// <summary>
    /// Salesperson or employee with an access code and password.
    /// </summary>
    public class FuncionarioVendedor
    {
        public int FuncionarioVendedorId { get; set; }
        public int EmpresaId { get; set; }
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Senha { get; set; }
        public FuncionarioVendedorTipo Tipo { get; set; }
        public bool Ativo { get; set; }
    }
}
