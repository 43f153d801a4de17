/*
 * Pairs a supplier/client with a further Id within one company.
 */
namespace RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes
{
    public class FornecedorClienteCodigo
    {
        public int EmpresaId { get; set; }
        public int FornecedorClienteId { get; set; }
        public int Id { get; set; }
    }
}
