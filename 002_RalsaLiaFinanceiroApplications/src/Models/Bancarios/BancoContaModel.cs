/*
 * Describes a company's bank account with its digit, branch and type; the constructor creates
 * Agencia so a new account never starts with a null branch.
 */
namespace RalsaLia.Financeiro.Applications.Models.Bancarios
{
    public class BancoContaModel
    {
        public BancoContaModel()
        {
            Agencia = new BancoAgenciaModel();
        }

        public string BancoContaId { get; set; }

        public string Digito { get; set; }

        public BancoAgenciaModel Agencia { get; set; }

        public int EmpresaId { get; set; }

        public BancoContaTipoModel Tipo { get; set; }
    }
}
