/*
 * Two text fields, a code and a state, held per invoice item.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItemAnp
    {
        public string Codigo { get; set; }
        public string Uf { get; set; }
    }
}
