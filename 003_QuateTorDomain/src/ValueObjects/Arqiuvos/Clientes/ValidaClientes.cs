/*
 * Splits customers into a valid list and an invalid list as soon as the object is constructed. In
 * SAT transmission mode only the customer's own validation counts; in any other mode every address
 * must pass too. Each customer goes into exactly one of the two lists, and input order is kept.
 */
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Enums;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Clientes
{
    public class ValidaClientes
    {
        public List<Cliente> ClientesValidos { get; private set; }
        public List<Cliente> ClientesInvalidos { get; private set; }

        private EnumTipoTransmissaoSefaz _tipoTransmissaoSefaz;

        public ValidaClientes(IEnumerable<Cliente> produtosParaValidar, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            _tipoTransmissaoSefaz = tipoTransmissaoSefaz;
            Validar(produtosParaValidar);
        }
        private void Validar(IEnumerable<Cliente> clientesValidar)
        {
            // Both lists are created fresh, so an empty input leaves both empty rather than null.
            ClientesValidos = new List<Cliente>();
            ClientesInvalidos = new List<Cliente>();

            foreach (var cliente in clientesValidar)
            {
                if (_tipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT)
                {
                    ValidarApenasCliente(cliente);
                }
                else
                {
                    ValidarClienteEEndereco(cliente);
                }                
            }
        }
        private void IncluirClientesValidosEInvalidos(bool valido, Cliente cliente)
        {
            if (valido)
            {
                ClientesValidos.Add(cliente);
                return;
            }
            ClientesInvalidos.Add(cliente);
        }

        private void ValidarApenasCliente(Cliente cliente)
        {
            IncluirClientesValidosEInvalidos(cliente.IsValid(), cliente);
        }
        private void ValidarClienteEEndereco(Cliente cliente)
        {
            // The customer is checked first, and && skips the address checks when that check
            // already fails.
            if (cliente.IsValid() && ValidarEnderecos(cliente))
            {
                IncluirClientesValidosEInvalidos(true, cliente);
                return;
            }
            IncluirClientesValidosEInvalidos(false, cliente);
        }
        /// <summary>
        /// Stores a new validation result on each address in turn and stops at the first invalid
        /// one, so later addresses keep whatever result they had before. A customer with no
        /// addresses passes.
        /// </summary>
        private bool ValidarEnderecos(Cliente cliente)
        {
            bool valido = true;
            foreach (var endereco in cliente.Enderecos)
            {
                endereco.ValidationResult = new Domain.Validation.Clientes.Enderecos.ClienteEnderecoValidation(endereco).Validate(endereco);

                if (!endereco.IsValid())
                {                    
                    return false;
                }                
            }
            return valido;
        }
    }
}
