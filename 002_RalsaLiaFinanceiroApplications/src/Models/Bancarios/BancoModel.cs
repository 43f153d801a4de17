/*
 * Pairs a numeric bank id with its description text.
 */
namespace RalsaLia.Financeiro.Applications.Models.Bancarios
{
    public class BancoModel
    {
        public int BancoId { get; set; }

        public string Descricao { get; set; }
    }
}
