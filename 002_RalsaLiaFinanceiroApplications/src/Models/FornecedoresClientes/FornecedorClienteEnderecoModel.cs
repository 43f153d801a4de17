/*
 * Attaches one shared Endereco value object to a supplier/client record and gives that address its
 * own id.
 */
using RalsaLia.Common.ValueObjects.Enderecos;

namespace RalsaLia.Financeiro.Applications.Models.FornecedoresClientes
{
    public class FornecedorClienteEnderecoModel
    {
        public int FornecedorClienteEnderecoId { get; set; }
        public int FornecedorClienteId { get; set; }
        public Endereco Endereco { get; set; }
    }
}
