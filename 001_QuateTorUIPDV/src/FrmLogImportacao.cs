/*
 * Pulls the export records queued for one point of sale, passes each table's records to that
 * table's importer, and lists the records an importer rejects in a read-only grid with their
 * joined validation messages. Importar drives the run: it calls IncluiLotePorPdv with a new lot
 * id, reads back the records for that lot and point of sale, routes them by table to the Importar*
 * methods and deletes each table's records for the lot. An Importar* method that gets an invalid
 * list sets the shared _vizualizar flag and feeds the rejected entities to a PreencheGrid* method.
 * If the flag was set, the form opens modally at the end, where a button exports the grid to
 * Excel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Arqiuvos.Balancas;
using QuateTor.Domain.ValueObjects.Arqiuvos.BancoContas;
using QuateTor.Domain.ValueObjects.Arqiuvos.CartoesClientes;
using QuateTor.Domain.ValueObjects.Arqiuvos.Clientes;
using QuateTor.Domain.ValueObjects.Arqiuvos.Operadores;
using QuateTor.Domain.ValueObjects.Arqiuvos.Produtos;
using QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.PDV
{
    public partial class FrmLogImportacao : Form
    {
        /// <summary>
        /// Services resolved from CompositionRoot in the constructor; the company service goes to
        /// the operator importer.
        /// </summary>
        private readonly IEmpresaService _empresaService;
        /// <summary>
        /// Static, so all instances share it; each construction overwrites it with the executable's
        /// directory.
        /// </summary>
        public static string caminhoAplicacao = "";

        private readonly IProdutoService _produtoService;
        private readonly IClienteService _clienteService;
        private readonly IOperadorService _operadorService;

        private readonly ITabelaPrecoService _tabelaPrecoService;
        private readonly ITabelaPrecoItemService _tabelaPrecoItemService;

        private readonly IExportacaoPdvRemessaService _exportacaoPdvRemessaService;

        private readonly IPdvConfiguracaoService pdvConfiguracaoService;

        /// <summary>
        /// Its PdvId scopes the lot creation, the read-back and every delete in Importar.
        /// </summary>
        private Pdv _pdv;
        /// <summary>
        /// Given to the product, bank account and card importers, and used for the configuration
        /// lookup and the client transmission type.
        /// </summary>
        private Empresa _empresa;
        /// <summary>
        /// Set by any Importar* method whose importer returns a non-null invalid list, and read at
        /// the end of Importar to decide whether to show the form. Nothing here sets it back to
        /// false, so once set it stays set for the life of the instance.
        /// </summary>
        private bool _vizualizar = false;
        /// <summary>
        /// Read when ImportarCliente builds its importer; it stays false unless
        /// GerarIdAutomaticoParaCliente ran before that.
        /// </summary>
        private bool _gerarIdAutomaticoCliente = false;

        /// <summary>
        /// Flat row model shared by every PreencheGrid* method, so PreencheGrid can add rows for
        /// any table with one column layout.
        /// </summary>
        private class ClasseGrid
        {
            /// <summary>
            /// Shown in the Tabela column as the enum value.
            /// </summary>
            public EnumTabela Tabela { get; set; }
            public String Codigo { get; set; }
            /// <summary>
            /// The client, operator, scale, bank account and card mappings never assign it, so it
            /// stays null and the cell is empty.
            /// </summary>
            public String CodigoGrupo { get; set; }
            public String CodigoEmpresa { get; set; }
            public String Descricao { get; set; }
            /// <summary>
            /// All validation messages of the entity, joined with ", ".
            /// </summary>
            public String MensagemErro { get; set; }
        }

        /// <summary>
        /// Resolves every service before InitializeComponent and stores pdv and empresa as given,
        /// so all of them are ready before any Importar* method can run.
        /// </summary>
        public FrmLogImportacao(Pdv pdv, Empresa empresa)
        {
            _produtoService = CompositionRoot.Resolve<IProdutoService>();
            _clienteService = CompositionRoot.Resolve<IClienteService>();
            _operadorService = CompositionRoot.Resolve<IOperadorService>();
            _tabelaPrecoService = CompositionRoot.Resolve<ITabelaPrecoService>();
            _tabelaPrecoItemService = CompositionRoot.Resolve<ITabelaPrecoItemService>();
            _exportacaoPdvRemessaService = CompositionRoot.Resolve<IExportacaoPdvRemessaService>();
            _empresaService = CompositionRoot.Resolve<IEmpresaService>();
            pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();

            _pdv = pdv;
            _empresa = empresa;

            InitializeComponent();

            caminhoAplicacao = Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Must run before Importar for the client importer to see the setting, because
        /// ImportarCliente reads _gerarIdAutomaticoCliente when it constructs its importer.
        /// </summary>
        public void GerarIdAutomaticoParaCliente()
        {
            // Looks up the configuration by field id and the company's id; the result is read
            // without a null check, so the lookup must return an entry.
            var pdvConfiguracao = pdvConfiguracaoService.ObterPorPdvConfiguracaoCampoId(7, _empresa.EmpresaId);
            // The flag is true only when the numeric value is exactly zero; any other value leaves
            // it false.
            _gerarIdAutomaticoCliente = pdvConfiguracao.CampoNumerico == 0;
        }

        public void Importar()
        {
            // Built from the current time down to milliseconds: 15 characters, two digits each for
            // year, month, day, hour, minute and second plus three for milliseconds.
            var loteUnico = DateTime.Now.ToString("yyMMddHHmmssfff");

            // Frente de Caixa
            _exportacaoPdvRemessaService.IncluiLotePorPdv(loteUnico, _pdv.PdvId);

            // Each FindAll below keeps this Operacao order within its own table.
            var exportacaoPdvRemessas = _exportacaoPdvRemessaService.ObterTodosPorLoteEPdv(loteUnico, _pdv.PdvId).OrderBy(x => x.Operacao);

            // With no records for the lot nothing is imported, no grid is filled and the form is
            // never shown.
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            //Produtos
            var exportacaoPdvRemessaProdutos = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.Produto);
            // Tables run in a fixed order: products, clients, price tables, price table items,
            // scales, bank accounts, client cards, then operators; a table's delete runs only when
            // it had records.
            if (exportacaoPdvRemessaProdutos.Count > 0)
            {
                ImportarProduto(exportacaoPdvRemessaProdutos, loteUnico);
                // Runs after the import whether or not the importer rejected records, so the grid
                // is where rejections are reported.
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.Produto);
            }

            //Cliente
            var exportacaoPdvRemessaClientes = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.Cliente || x.Tabela == EnumTabela.ClientePessoaJuridica);
            // Natural-person and legal-entity client records go to the importer as one list, and
            // each of the two tables then gets its own delete call.
            if (exportacaoPdvRemessaClientes.Count > 0)
            {
                ImportarCliente(exportacaoPdvRemessaClientes, loteUnico, _empresa.Configuracao.TipoTransmissaoSefaz);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.Cliente);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.ClientePessoaJuridica);
            }

            //Tabela Preco
            var exportacaoPdvRemessaTabelaPrecos = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.TabelaPreco);
            // Price tables are imported before their items.
            if (exportacaoPdvRemessaTabelaPrecos.Count > 0)
            {
                ImportarTabelaPreco(exportacaoPdvRemessaTabelaPrecos, loteUnico);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.TabelaPreco);
            }

            //Tabela Preco Item
            var exportacaoPdvRemessaTabelaPrecoItens = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.TabelaPrecoItem);
            if (exportacaoPdvRemessaTabelaPrecoItens.Count > 0)
            {
                ImportarTabelaPrecoItem(exportacaoPdvRemessaTabelaPrecoItens, loteUnico);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.TabelaPrecoItem);
            }

            //Balancas
            var exportacaoPdvRemessaBalancas = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.Balanca);
            if (exportacaoPdvRemessaBalancas.Count > 0)
            {
                ImportarBalanca(exportacaoPdvRemessaBalancas, loteUnico);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.Balanca);
            }

            //Banco Conta
            var exportacaoPdvRemessaBancoContas = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.BancoConta);
            if (exportacaoPdvRemessaBancoContas.Count > 0)
            {
                ImportarBancoConta(exportacaoPdvRemessaBancoContas, loteUnico);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.BancoConta);
            }

            //Cliente Cartao
            var exportacaoPdvRemessaClienteCartoes = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.ClienteCartao);
            if (exportacaoPdvRemessaClienteCartoes.Count > 0)
            {
                ImportarClienteCartao(exportacaoPdvRemessaClienteCartoes, loteUnico);
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.ClienteCartao);
            }

            //Operador Ultimo m,elhor manter
            var exportacaoPdvRemessaOperadores = exportacaoPdvRemessas.ToList().FindAll(x => x.Tabela == EnumTabela.Operador);
            if (exportacaoPdvRemessaOperadores.Count > 0)
            {
                // Here the delete comes before the import, the reverse of every other table, so
                // the lot's operator records are already deleted when ImportarOperador runs on the
                // list read earlier.
                _exportacaoPdvRemessaService.ExcluirPorLotePdvETabela(loteUnico, _pdv.PdvId, EnumTabela.Operador);
                ImportarOperador(exportacaoPdvRemessaOperadores, loteUnico);
            }

            // ShowDialog blocks until the user leaves the log window, so Importar returns only
            // after that.
            if (_vizualizar)
            {
                ShowDialog();
                Close();
            }
        }

        /// <summary>
        /// Each Importar* method follows the same pattern: return on an empty list, build the
        /// table's importer with its services, run it, and on a non-null invalid list set
        /// _vizualizar and append error rows.
        /// </summary>
        public void ImportarProduto(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            ImportarProduto instance = new ImportarProduto(_produtoService);

            // The product importer is the only one here that receives the company when Importar is
            // called rather than through its constructor.
            instance.Importar(exportacaoPdvRemessas, _empresa);

            // A null list means no rejections; an empty but non-null list still sets the flag and
            // opens the form, with no rows added.
            if (instance.ProdutosInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridProduto(instance.ProdutosInvalidos);
            }
        }

        public void ImportarCliente(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            // Gets the automatic-id flag as it stands at this moment and the company's configured
            // SEFAZ transmission type.
            ImportarCliente instance = new ImportarCliente(_clienteService, _gerarIdAutomaticoCliente, _empresa.Configuracao.TipoTransmissaoSefaz);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.ClientesInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridCliente(instance.ClientesInvalidos);
            }
        }

        public void ImportarOperador(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            ImportarOperador instance = new ImportarOperador(_operadorService, _empresaService);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.OperadoresInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridOperador(instance.OperadoresInvalidos);
            }
        }

        public void ImportarTabelaPreco(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            ImportarTabelaPreco instance = new ImportarTabelaPreco(_tabelaPrecoService);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.TabelaPrecosInvalidas != null)
            {
                _vizualizar = true;
                PreencheGridTabelaPreco(instance.TabelaPrecosInvalidas);
            }
        }

        public void ImportarTabelaPrecoItem(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            ImportarTabelaPrecoItem instance = new ImportarTabelaPrecoItem(_tabelaPrecoItemService);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.TabelaPrecosItemInvalidas != null)
            {
                _vizualizar = true;
                PreencheGridTabelaPrecoItem(instance.TabelaPrecosItemInvalidas);
            }
        }

        public void ImportarBalanca(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            // The service comes from a static field on FrmFrenteCaixaGenerico rather than
            // CompositionRoot, so that field must hold a service before this runs.
            ImportarBalanca instance = new ImportarBalanca(FrmFrenteCaixaGenerico.balancaService);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.BalancasInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridBalanca(instance.BalancasInvalidos);
            }
        }

        public void ImportarBancoConta(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            ImportarBancoConta instance = new ImportarBancoConta(FrmFrenteCaixaGenerico.bancoContaService, _empresa);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.BancoContaInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridBancoConta(instance.BancoContaInvalidos);
            }
        }

        public void ImportarClienteCartao(IEnumerable<ExportacaoPdvRemessa> exportacaoPdvRemessas, String loteUnico)
        {
            if (exportacaoPdvRemessas.Count() == 0)
                return;

            // The card importer takes both the card service and the bank account service from
            // FrmFrenteCaixaGenerico's static fields, plus the company.
            ImportarCartaoCliente instance = new ImportarCartaoCliente(
                FrmFrenteCaixaGenerico.cartaoClienteService,
                FrmFrenteCaixaGenerico.bancoContaService,
                _empresa);

            instance.Importar(exportacaoPdvRemessas);

            if (instance.CartoesInvalidos != null)
            {
                _vizualizar = true;
                PreencheGridCartaoCliente(instance.CartoesInvalidos);
            }
        }

        #region Preenche Grid

        /// <summary>
        /// Every PreencheGrid* method has this shape: join each entity's validation errors, map a
        /// few of its fields into a ClasseGrid and pass the list to PreencheGrid, which appends the
        /// rows.
        /// </summary>
        private void PreencheGridProduto(IEnumerable<Produto> produtos)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.Produto;

            foreach (Produto produto in produtos)
            {
                // Reset per entity so messages do not carry over from the previous one.
                mensagemErro = "";
                foreach (var erro in produto.ValidationResult.Erros)
                {
                    // The separator is added only once text exists: errors "A", "B", "C" give "A,
                    // B, C", and no errors give an empty cell. If the first message is empty, the
                    // next one is appended without a comma, since the check looks at the
                    // accumulated text.
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = produto.Codigo;
                classeGrid.CodigoEmpresa = "";
                // Product is the only mapping that puts a value in CodigoGrupo.
                classeGrid.CodigoGrupo = produto.ProdutoGrupoId.ToString();
                classeGrid.Descricao = produto.Descricao;
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridCliente(IEnumerable<Cliente> clientes)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            // Legal-entity client rows arrive here too and are still labelled Cliente.
            EnumTabela tabela = EnumTabela.Cliente;

            foreach (Cliente cliente in clientes)
            {
                mensagemErro = "";
                foreach (var erro in cliente.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = cliente.Codigo;
                classeGrid.CodigoEmpresa = "";
                classeGrid.Descricao = cliente.NomeFantasia;
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridOperador(IEnumerable<Operador> operadores)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.Operador;

            foreach (Operador operador in operadores)
            {
                mensagemErro = "";
                foreach (var erro in operador.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = operador.Codigo;
                // Reads the operator's Empresa property, so each invalid operator must carry its
                // company or this throws a NullReferenceException.
                classeGrid.CodigoEmpresa = operador.Empresa.Codigo;
                classeGrid.Descricao = operador.Nome;
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridTabelaPreco(IEnumerable<TabelaPreco> tabelasPrecos)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.TabelaPreco;

            foreach (TabelaPreco tabelaPreco in tabelasPrecos)
            {
                mensagemErro = "";
                foreach (var erro in tabelaPreco.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                // The price table's id, converted to text, fills the Codigo column.
                classeGrid.Codigo = tabelaPreco.TabelaPrecoId.ToString();
                classeGrid.CodigoEmpresa = "";
                classeGrid.CodigoGrupo = "";
                classeGrid.Descricao = tabelaPreco.Descricao;
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridTabelaPrecoItem(IEnumerable<TabelaPrecoItem> tabelasPrecosItem)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.TabelaPrecoItem;

            foreach (TabelaPrecoItem tabelaPrecoItem in tabelasPrecosItem)
            {
                mensagemErro = "";
                foreach (var erro in tabelaPrecoItem.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = tabelaPrecoItem.TabelaPrecoItemId.ToString();
                classeGrid.CodigoEmpresa = "";
                classeGrid.CodigoGrupo = "";
                // Items carry no description here, so the column stays empty.
                classeGrid.Descricao = "";
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridBalanca(IEnumerable<Balanca> balancas)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.Balanca;

            foreach (Balanca balanca in balancas)
            {
                mensagemErro = "";
                foreach (var erro in balanca.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = balanca.Codigo.ToString();
                classeGrid.CodigoEmpresa = "";
                classeGrid.Descricao = balanca.Descricao;
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridBancoConta(IEnumerable<BancoConta> bancoContas)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.BancoConta;

            foreach (BancoConta bancoConta in bancoContas)
            {
                mensagemErro = "";
                foreach (var erro in bancoConta.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                classeGrid.Codigo = bancoConta.BancoContaId.ToString();
                classeGrid.CodigoEmpresa = bancoConta.EmpresaId.ToString();
                // The description is whatever text BancoConta's ToString produces.
                classeGrid.Descricao = bancoConta.ToString();
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        private void PreencheGridCartaoCliente(IEnumerable<CartaoCliente> cartaoClientes)
        {
            String mensagemErro = "";
            List<ClasseGrid> ClasseGrids = new List<ClasseGrid>();
            EnumTabela tabela = EnumTabela.ClienteCartao;

            foreach (CartaoCliente cartaoCliente in cartaoClientes)
            {
                mensagemErro = "";
                foreach (var erro in cartaoCliente.ValidationResult.Erros)
                {
                    mensagemErro += ((String.IsNullOrEmpty(mensagemErro)) ? erro.Message : ", " + erro.Message);
                }

                ClasseGrid classeGrid = new ClasseGrid();
                classeGrid.Tabela = tabela;
                // Card rows leave both CodigoEmpresa and CodigoGrupo null.
                classeGrid.Codigo = cartaoCliente.CartaoClienteId.ToString(); ;
                classeGrid.Descricao = cartaoCliente.ToString();
                classeGrid.MensagemErro = mensagemErro;

                ClasseGrids.Add(classeGrid);
            }

            PreencheGrid(ClasseGrids);
        }

        /// <summary>
        /// Appends rows without clearing the grid, so several tables accumulate in one list while
        /// the sequence numbers and the progress bar restart on each call: 3 invalid products then
        /// 2 invalid clients give sequences 1, 2, 3, 1, 2.
        /// </summary>
        private void PreencheGrid(IEnumerable<ClasseGrid> ClasseGrids)
        {
            // Maximum equals the row count, so the last ++i reaches it exactly; with no rows both
            // stay 0 and nothing is added.
            progressBar.Maximum = ClasseGrids.Count();
            progressBar.Value = 0;

            Int32 i = 0;
            foreach (ClasseGrid classeGrid in ClasseGrids)
            {
                progressBar.Value = ++i;
                // AllowUserToAddRows is turned back off after the loop; ReadOnly is not restored.
                dgvRegistros.AllowUserToAddRows = true;
                dgvRegistros.ReadOnly = false;

                // Values are placed by position, so their order must match the designer's columns:
                // sequence, table, code, group, company, description, errors.
                dgvRegistros.Rows.Add(
                    i,
                    classeGrid.Tabela,
                    classeGrid.Codigo,
                    classeGrid.CodigoGrupo,
                    classeGrid.CodigoEmpresa,
                    classeGrid.Descricao,
                    classeGrid.MensagemErro);
            }

            dgvRegistros.AllowUserToAddRows = false;
        }

        #endregion

        #region Exporta

        /// <summary>
        /// Hands the grid with all accumulated rows to the ExportacaoExcel helper, which decides
        /// what is written and where.
        /// </summary>
        private void ExportarExcel()
        {
            ExportacaoExcel.ExportarGridExcel(dgvRegistros);
        }

        #endregion

        #region Events

        /// <summary>
        /// Wired to the "Exportar &gt;&gt; Excel" button in the designer.
        /// </summary>
        private void btnXlsx_Click(object sender, EventArgs e)
        {
            ExportarExcel();
        }

        #endregion
    }
}
