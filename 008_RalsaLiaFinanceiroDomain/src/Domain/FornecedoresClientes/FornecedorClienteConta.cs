/*
 * Links a supplier/client to a chart-of-accounts entry for one company, along with its role flags.
 */
namespace RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes
{
    public class FornecedorClienteConta
    {
        public int EmpresaId { get; set; }
        public int FornecedorClienteId { get; set; }
        public int PlanoContasId { get; set; }
        /// <summary>
        /// The six role flags are independent booleans, so one record can mark several roles at
        /// once.
        /// </summary>
        public bool Cliente { get; set; }
        public bool Fornecedor { get; set; }
        public bool Produtor { get; set; }
        public bool Transportadora { get; set; }
        public bool Fabricante { get; set; }
        public bool PrestadorServico { get; set; }

    }
}
