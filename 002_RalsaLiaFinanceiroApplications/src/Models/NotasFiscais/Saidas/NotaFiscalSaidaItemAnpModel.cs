/*
 * Holds the Anp code string and Uf string attached to a note item.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItemAnpModel
    {
        public string Codigo { get; set; }
        public string Uf { get; set; }
    }
}
