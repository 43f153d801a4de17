/*
 * Holds a bank branch as a string id and digit, the owning BancoId and a name.
 */
namespace RalsaLia.Financeiro.Applications.Models.Bancarios
{
    public class BancoAgenciaModel
    {
        public string BancoAgenciaId { get; set; }

        public string Digito { get; set; }

        public int BancoId { get; set; }

        public string Nome { get; set; }
    }
}
