/*
 * Gathers validation failures for all products and clients into rows for an error grid.
 * ObterTodosErros runs product checks and then client checks. Each check adds one GridErro per
 * invalid item, with that item's messages joined by commas. The list is created once in the
 * constructor and is never cleared, so calling ObterTodosErros twice on one instance adds the same
 * rows again.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Services;
using System.Collections.Generic;
using QuateTor.Domain.ValueObjects.Arqiuvos.Clientes;
using QuateTor.Domain.ValueObjects.Arqiuvos.Produtos;


namespace QuateTor.UI.Comum.Classes
{
    public class AuditoriaDadosCadastro
    {

        /// <summary>
        /// Shared by both validation passes; products are added first, then clients.
        /// </summary>
        private ICollection<GridErro> _gridErros;
        private readonly Empresa _empresaSelecionada;
        private readonly IProdutoService _produtoService;
        private readonly IClienteService _clienteService;

        public AuditoriaDadosCadastro(Empresa empresa, IProdutoService produtoService, IClienteService clienteService)
        {
            _empresaSelecionada = empresa;
            _produtoService = produtoService;
            _clienteService = clienteService;
            _gridErros = new List<GridErro>();
        }

        public IEnumerable<GridErro> ObterTodosErros()
        {
            ValidarProdutos();
            ValidarClientes();

            return _gridErros;
        }

        private void ValidarProdutos()
        {
            // Products are checked against the whole selected company. Clients are checked only
            // against its SEFAZ transmission type.
            var validadorProdutos = new ValidaProdutos(_produtoService.ObterTodos(), _empresaSelecionada);

            foreach (var produto in validadorProdutos.ProdutosInvalidos)
            {
                string mensagemErro = string.Empty;

                foreach (var erro in produto.ValidationResult.Erros)
                {
                    // Joins the messages with commas and no leading separator: messages "A", "B"
                    // and "C" become "A, B, C".
                    mensagemErro += string.IsNullOrEmpty(mensagemErro) ? erro.Message : ", " + erro.Message;
                }

                // The Tabela text tells the grid which kind of record failed.
                _gridErros.Add(new GridErro()
                {
                    Tabela = "Produto",
                    Codigo = produto.Codigo,
                    Descricao = produto.Descricao,
                    Erros = mensagemErro
                });
            }
        }

        private void ValidarClientes()
        {
            // The caller's Empresa must have a non-null Configuration, because
            // TipoTransmissaoSefaz is read from it here.
            var validadorClientes = new ValidaClientes(_clienteService.ObterTodos(), _empresaSelecionada.Configuracao.TipoTransmissaoSefaz);

            foreach (var cliente in validadorClientes.ClientesInvalidos)
            {
                string mensagemErro = string.Empty;

                foreach (var erro in cliente.ValidationResult.Erros)
                {
                    mensagemErro += string.IsNullOrEmpty(mensagemErro) ? erro.Message : ", " + erro.Message;
                }

                _gridErros.Add(new GridErro()
                {
                    Tabela = "Cliente",
                    Codigo = cliente.Codigo,
                    Descricao = cliente.RazaoSocial,
                    Erros = mensagemErro
                });
            }
        }
    }

}
