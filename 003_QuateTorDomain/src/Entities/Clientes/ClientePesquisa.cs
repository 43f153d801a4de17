using QuateTor.Domain.Interfaces.Services;

namespace QuateTor.Domain.Entities.Clientes
{
    /// <summary>
    /// Finds a customer by a typed value, as ProdutoPesquisa does for products: by code, then CPF,
    /// then CNPJ. Null when none matches.
    /// </summary>
    public class ClientePesquisa
    {
        private readonly IClienteService _clienteService;

        public ClientePesquisa(IClienteService clienteService)
        {
            _clienteService = clienteService;
        }

        public Cliente ObterCliente(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return null;
            return _clienteService.ObterPorCodigo(valor) ?? _clienteService.ObterPorCpf(valor) ?? _clienteService.ObterPorCnpj(valor);
        }
    }
}
