/*
 * A company's bank account: string id, check digit, owning EmpresaId, account kind and an embedded
 * branch.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public class BancoConta
    {
        public BancoConta()
        {
            // Agencia starts as an empty branch, so callers can fill its fields without a null
            // check.
            Agencia = new BancoAgencia();
        }

        public string BancoContaId { get; set; }
        public string Digito { get; set; }
        public BancoAgencia Agencia { get; set; }
        public int EmpresaId { get; set; }
        public BancoContaTipo Tipo { get; set; } //0 'CORRENTE'    1 'POUPANCA'    2 'APLICACAO'    3 'OUTROS'
    }
}
