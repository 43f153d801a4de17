/*
 * A bank branch, keyed by a string id plus check digit and linked to its bank by BancoId.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public class BancoAgencia
    {
        public string BancoAgenciaId { get; set; }
        public string Digito { get; set; }
        public int BancoId { get; set; }
        public string Nome { get; set; }
    }
}
