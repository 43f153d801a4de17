/*
 * Ibpt data for one invoice item: the Ibpt record, created non-null in the constructor, and
 * amounts split into national and imported federal, state and municipal.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItemIbpt
    {
        public NotaFiscalSaidaItemIbpt()
        {
            Ibpt = new Ibpt();
        }

        public Ibpt Ibpt { get; set; }
        public decimal ValorNacionalFederal { get; set; }
        public decimal ValorImportadoFederal { get; set; }
        public decimal ValorEstadual { get; set; }
        public decimal ValorMunicipal { get; set; }
    }
}
