/*
 * Associates a FornecedorClienteId within a company with a separate integer Id.
 */
namespace RalsaLia.Financeiro.Applications.Models.FornecedoresClientes
{
    public class FornecedorClienteCodigoModel
    {
        public int EmpresaId { get; set; }

        public int FornecedorClienteId { get; set; }

        public int Id { get; set; }
    }
}
