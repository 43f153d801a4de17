/*
 * Ties a supplier/client record to a chart-of-accounts entry per company, with one boolean flag
 * per role. Nothing here makes the flags exclusive, so several can be true at once.
 */
namespace RalsaLia.Financeiro.Applications.Models.FornecedoresClientes
{
    public class FornecedorClienteContaModel
    {
        public int EmpresaId { get; set; }

        public int FornecedorClienteId { get; set; }

        public int PlanoContasId { get; set; }

        public bool Cliente { get; set; }

        public bool Fornecedor { get; set; }

        public bool Produtor { get; set; }

        public bool Transportadora { get; set; }

        public bool Fabricante { get; set; }

        public bool PrestadorServico { get; set; }
    }
}
