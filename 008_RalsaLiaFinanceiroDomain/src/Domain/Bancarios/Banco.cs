/*
 * A bank, identified by an integer id, with a description.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public class Banco
    {
        public int BancoId { get; set; }
        public string Descricao { get; set; }
    }
}
