/*
 * Attaches an IbptModel to a note item together with four decimal amounts: national federal,
 * imported federal, state and municipal. The constructor creates Ibpt so it starts non-null.
 */
using RalsaLia.Financeiro.Applications.Models.Produtos;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItemIbptModel
    {
        public NotaFiscalSaidaItemIbptModel()
        {
            Ibpt = new IbptModel();
        }

        public IbptModel Ibpt { get; set; }

        public decimal ValorNacionalFederal { get; set; }

        public decimal ValorImportadoFederal { get; set; }

        public decimal ValorEstadual { get; set; }

        public decimal ValorMunicipal { get; set; }
    }
}
