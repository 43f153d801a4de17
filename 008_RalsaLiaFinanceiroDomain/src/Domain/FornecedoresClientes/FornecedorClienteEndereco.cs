/*
 * Attaches an Endereco value object to a supplier/client by FornecedorClienteId, with its own row
 * id.
 */
using RalsaLia.Common.ValueObjects.Enderecos;

namespace RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes
{
    public class FornecedorClienteEndereco
    {
        #region Propriedades

        public int FornecedorClienteEnderecoId { get; set; }
        public int FornecedorClienteId { get; set; }
        public Endereco Endereco { get; set; }

        #endregion
    }
}
