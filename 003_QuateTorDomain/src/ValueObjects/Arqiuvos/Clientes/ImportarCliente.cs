/*
 * Applies a batch of terminal remittance rows to the stored customers. Importar runs four passes
 * in a fixed order. First it deletes every customer if any row asks for that on the customer
 * table, then it runs inserts, updates and deletes by code. Insert and update rows are parsed from
 * fixed-width text into customers with addresses and split by ValidaClientes. Only valid customers
 * reach the service, and the invalid ones from both passes build up in ClientesInvalidos.
 */
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Clientes
{
    public class ImportarCliente
    {
        /// <summary>
        /// Stays null until a pass finds an invalid customer, then holds the invalid customers from
        /// the insert and update passes, in that order.
        /// </summary>
        public List<Cliente> ClientesInvalidos { get; private set; }

        private readonly IClienteService _clienteService;
        private EnumTipoTransmissaoSefaz _tipoTransmissaoSefaz;
        private bool _gerarIdAutomatico;

        public ImportarCliente(IClienteService clienteService, bool gerarIdAutomaticoCliente, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            _clienteService = clienteService;
            _gerarIdAutomatico = gerarIdAutomaticoCliente;
            _tipoTransmissaoSefaz = tipoTransmissaoSefaz;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Delete-all must come first so it does not wipe the customers inserted later in the
            // same batch.
            ExcluirTodosClientes(ExportacaoPdvRemessas);
            IncluirCliente(ExportacaoPdvRemessas);
            AlterarCliente(ExportacaoPdvRemessas);
            ExcluirCliente(ExportacaoPdvRemessas);
        }

        private void IncluirCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Rows are filtered by operation only; ObterClientes skips rows whose table is neither
            // customer nor customer address.
            var clientesIncluir = ObterClientes(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));
            var validator = new ValidaClientes(clientesIncluir, _tipoTransmissaoSefaz);

            if (validator.ClientesValidos.Count() > 0)
            {
                // Only ClientesValidos is passed on; customers listed as invalid are not inserted.
                _clienteService.IncluirMuitosClientes(validator.ClientesValidos, _gerarIdAutomatico);
            }
            PreencheClientesInvalidos(validator.ClientesInvalidos);
        }
        private void AlterarCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var clientesAlterar = ObterClientes(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));
            var validator = new ValidaClientes(clientesAlterar, _tipoTransmissaoSefaz);

            if (validator.ClientesValidos.Count() > 0)
            {
                // Every valid customer gets an id from the stored record;
                // ObterPorCodigo must find each code or ClienteId cannot be read.
                foreach (var clienteValidado in validator.ClientesValidos)
                {
                    var clienteBd = _clienteService.ObterPorCodigo(clienteValidado.Codigo);
                    clienteValidado.ClienteId = clienteBd.ClienteId;
                }
                _clienteService.AlterarMuitosClientes(validator.ClientesValidos);
            }
            PreencheClientesInvalidos(validator.ClientesInvalidos);
        }
        private void ExcluirCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // The text of each delete row is taken as a customer code, and no validation is
            // applied.
            var clientesAlterar = ObterClientesParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (clientesAlterar.Count() > 0)
            {
                _clienteService.ExcluirMuitos(clientesAlterar);
            }
        }
        private void ExcluirTodosClientes(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Only the presence of such a row matters; its text is never read.
            var clientesAlterar = ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.ForCli);

            if (clientesAlterar != null)
            {
                _clienteService.ExcluirTodos();
            }
        }

        private void PreencheClientesInvalidos(IEnumerable<Cliente> clientes)
        {
            if (clientes.Count() == 0) { return; }

            // A null or empty list is replaced by a copy of the new invalid customers, and
            // otherwise they are appended. For example, 2 invalid inserts followed by 1 invalid
            // update give 3 entries.
            if (ClientesInvalidos == null || ClientesInvalidos.Count() == 0)
            {
                ClientesInvalidos = clientes.ToList();
                return;
            }
            foreach (var cliente in clientes)
            {
                ClientesInvalidos.Add(cliente);
            }
        }
        /// <summary>
        /// Sorting by table puts ForCli rows before ForCliEndereco rows (if the enum orders them
        /// that way), so each address attaches to the customer its own code names.
        /// </summary>
        private IEnumerable<Cliente> ObterClientes(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var clientes = new List<Cliente>();
            Cliente clienteFor = null;
            foreach (var row in ExportacaoPdvRemessas.OrderBy(x => x.Tabela))
            {
                if (row.Tabela == EnumTabela.ForCli)
                {
                    clienteFor = new Cliente();
                    // Customer rows are fixed-width. The id is at 0-19 and must parse as an int,
                    // and the code is at 20-39. CNPJ takes 40-59 and CPF 60-79. Legal name and
                    // trade name take 60 characters each, as do the two email fields. Phone and
                    // mobile take 20 each, and the active flag is at 360. The text must therefore
                    // be at least 361 characters, or Substring throws.
                    clienteFor.ClienteId = int.Parse(row.Texto.Substring(0, 20).Trim());
                    clienteFor.Codigo = row.Texto.Substring(20, 20).Trim();
                    clienteFor.Cnpj = row.Texto.Substring(40, 20).Trim();
                    clienteFor.Cpf = row.Texto.Substring(60, 20).Trim();
                    clienteFor.RazaoSocial = row.Texto.Substring(80, 60).Trim();
                    clienteFor.NomeFantasia = row.Texto.Substring(140, 60).Trim();
                    clienteFor.Email = row.Texto.Substring(200, 60).Trim();
                    clienteFor.EmailParaXml = row.Texto.Substring(260, 60).Trim();
                    clienteFor.Telefone = row.Texto.Substring(320, 20).Trim();
                    clienteFor.Celular = row.Texto.Substring(340, 20).Trim();
                    // Only "0" makes the customer inactive; any other character, including a
                    // blank, leaves it active.
                    clienteFor.Ativo = row.Texto.Substring(360, 1).Trim().Equals("0") ? false : true;

                    clientes.Add(clienteFor);
                }
                else if (row.Tabela == EnumTabela.ForCliEndereco)
                {
                    // The address finds its customer through the code at 20-39, the same position
                    // the code has in customer rows.
                    var codigoCliente = row.Texto.Substring(20, 20).Trim();
                    clienteFor = clientes.FirstOrDefault(x => x.Codigo == codigoCliente);
                    if (clienteFor == null)
                    {
                        // Reached only when the batch has no customer row with this code;
                        // that customer is loaded by code and is not added to the returned list.
                        clienteFor = _clienteService.ObterPorCodigo(codigoCliente);
                    }
                    var endereco = new ClienteEndereco();
                    // The id field at 0-19 is read as a numeric id here, so it must parse as an
                    // int.
                    endereco.ClienteId = int.Parse(row.Texto.Substring(0, 20).Trim());
                    // Address fields are description 40-89, street 90-149, number 150-159,
                    // complement 160-219, postal code 220-229, district 230-289, city 290-349 and
                    // state 350-351, so the text must reach 352 characters.
                    endereco.Descricao = row.Texto.Substring(40, 50).Trim();
                    endereco.Logradouro = row.Texto.Substring(90, 60).Trim();
                    endereco.Numero = row.Texto.Substring(150, 10).Trim();
                    endereco.Complemento = row.Texto.Substring(160, 60).Trim();
                    endereco.Cep = row.Texto.Substring(220, 10).Trim();
                    endereco.Bairro = row.Texto.Substring(230, 60).Trim();
                    endereco.Municipio = row.Texto.Substring(290, 60).Trim();
                    EnumEstadoSiglaUf uf;
                    // The state is parsed case-insensitively. If parsing fails, uf keeps the
                    // enum's default value and the address is still added.
                    Enum.TryParse<EnumEstadoSiglaUf>(row.Texto.Substring(350, 2).Trim(), true, out uf);
                    endereco.Uf = uf;
                    clienteFor.Enderecos.Add(endereco);
                }
                
            }
            return clientes;
        }
        private IEnumerable<Cliente> ObterClientesParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var clientes = new List<Cliente>();
            foreach (var row in ExportacaoPdvRemessas)
            {
                var cliente = new Cliente();
                // Delete rows carry only the code, so these customers have no other field set.
                cliente.Codigo = row.Texto.Trim();
                clientes.Add(cliente);
            }
            return clientes;
        }
    }
}
