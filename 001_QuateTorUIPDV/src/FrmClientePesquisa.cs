using System.Linq;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Interfaces.Services;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Customer search by corporate or trade name (F4); clienteConfirmado keeps id 0 when nothing
    /// is chosen.
    /// </summary>
    public class FrmClientePesquisa : FrmSelecao<Cliente>
    {
        public Cliente clienteConfirmado = new Cliente();

        public FrmClientePesquisa(IClienteService clienteService, string textoPesquisa) : base("Pesquisa de Clientes")
        {
            var texto = textoPesquisa ?? "";
            Listar(clienteService.ObterPorRazaoSocial(texto).Concat(clienteService.ObterPorNomeFantasia(texto))
                .GroupBy(x => x.ClienteId).Select(x => x.First()).OrderBy(x => x.RazaoSocial));
        }

        protected override void Selecionar(Cliente registro)
        {
            clienteConfirmado = registro;
        }
    }
}
