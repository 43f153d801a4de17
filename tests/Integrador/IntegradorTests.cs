/*
 * Integration tests of the Integrador, which exports the ERP's changes as remittances for each
 * PDV, and of the PDV's import of those remittances. IntegradorFixture builds fresh databases in a
 * new folder, links PDV 1 in the ERP data and saves the four connections. It then wires the
 * composition root and opens FrmServico, with its windows answered by Telas.Responder. Each test
 * class takes the fixture through IClassFixture, so the export, import and exclusion classes each
 * get their own instance. Tests call Exportar on that form, then read the remittance and control
 * tables or run the PDV's import and read its tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Tests.Infra;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.IntegradorFinanceiro;
using Xunit;

namespace QuateTor.Tests.Integrador
{
    /// <summary>
    /// The Integrador as Program.Main starts it, over the ERP stand-in's database with its first
    /// PDV linked (as the Configurador links it) and the PDV's and remittance databases.
    /// </summary>
    public class IntegradorFixture : IDisposable
    {
        public IntegradorFixture()
        {
            var pasta = Banco.NovaPasta();
            foreach (var nome in new[] { "pdv", "arquivos", "versao", "atualizacao" })
                Banco.Criar(pasta, nome);
            Banco.Isql(Banco.Criar(pasta, "financeiro", false), File.ReadAllText(Path.Combine(Banco.Raiz, "stubs", "Erp", "erp.sql")) + "update fnc_pdv set vinculado = 1, nome_computador = 'CAIXA1' where id = 1;");
            // Both settings files are deleted before the connections are saved, so no settings
            // from an earlier run are read.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConexaoBancoDados.xml"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimerConfig.xml"));
            CompositionRoot.Wire(new NinjectModulo());
            var bdService = CompositionRoot.Resolve<IBDService>();
            // The Triavel connection points at the same PDV.FDB as the PDV connection.
            foreach (var banco in new[] { Tuple.Create(EnumTipoBD.PDV, "PDV"), Tuple.Create(EnumTipoBD.Arquivo, "ARQUIVOS"), Tuple.Create(EnumTipoBD.Financeiro, "FINANCEIRO"), Tuple.Create(EnumTipoBD.Triavel, "PDV") })
                bdService.Salvar(new BD { TipoBD = banco.Item1, DataBase = Path.Combine(pasta, banco.Item2 + ".FDB"), UserID = "SYSDBA", Password = "masterkey" });
            Mapeamento.Registrar();
            StartUnity.Start();
            // The form is built inside Telas.Responder, so any window it opens while starting is
            // answered.
            Servico = Telas.Responder(() => CompositionRoot.Resolve<FrmServico>());
        }

        public FrmServico Servico { get; private set; }

        public void Dispose()
        {
            Servico.Dispose();
        }
    }

    public class IntegradorTests : IClassFixture<IntegradorFixture>
    {
        private readonly IntegradorFixture _integrador;

        public IntegradorTests(IntegradorFixture integrador)
        {
            _integrador = integrador;
        }

        [Fact]
        public void Exportar_GravaAsRemessasDoPdvEGuardaOInvalidoParaDepois()
        {
            _integrador.Servico.Exportar();

            var remessas = CompositionRoot.Resolve<IExportacaoPdvRemessaService>().ObterTodos().Where(x => x.NumeroPdv == 1).ToList();
            // Every one of these tables must get at least one insert for PDV 1 from the single
            // export.
            foreach (var tabela in new[] { EnumTabela.Produto, EnumTabela.Cliente, EnumTabela.TabelaPreco, EnumTabela.TabelaPrecoItem, EnumTabela.Balanca, EnumTabela.BancoConta, EnumTabela.CartaoCliente })
                Assert.Contains(remessas, x => x.Tabela == tabela && x.Operacao == EnumOperacaoSql.Insert);
            // Exactly two vendor updates are expected, no more.
            Assert.Equal(2, remessas.Count(x => x.Tabela == EnumTabela.Vendedor && x.Operacao == EnumOperacaoSql.Update));
            Assert.DoesNotContain(remessas, x => x.NumeroPdv == 2);

            // The grid of errors is a private field, read by reflection; the record for this
            // person is expected to fail and land there.
            var erros = (List<GridErro>)typeof(FrmServico).GetField("_gridErros", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_integrador.Servico);
            Assert.Contains(erros, x => x.Descricao == "Carla Dias");
            // One control row is left under the empty lot, code 3, which is held back for a later
            // export.
            var pendentes = CompositionRoot.Resolve<IControleIntegracaoPdvService>().ObterPorLote("");
            Assert.Equal("3", pendentes.Single().Codigo);
        }

        [Fact]
        public void Empresas_ListadasPeloNome()
        {
            // The private combo box is read by reflection; its item text joins the company's id
            // and name with " - ".
            var empresas = (System.Windows.Forms.ComboBox)typeof(FrmServico).GetField("cmbEmpresa", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_integrador.Servico);

            Assert.Equal("1 - Mercadinho Boa Vista Ltda", empresas.GetItemText(empresas.SelectedItem));
        }

        [Fact]
        public void Opcoes_ReenviaTodosOsProdutosDepoisDeApagarOsDoPdv()
        {
            var tela = new FrmOpcoes(CompositionRoot.Resolve<IProdutoFinanceiroService>(), CompositionRoot.Resolve<IExportacaoPdvRemessaService>(), FrmServico.pdvsFinanceiro, CompositionRoot.Resolve<IPdvFinanceiroService>());

            // ReenviarProdutos returns the count of products it sent again, four here.
            Assert.Equal(4, tela.ReenviarProdutos());
            var produtos = CompositionRoot.Resolve<IExportacaoPdvRemessaService>().ObterTodos().Where(x => x.Tabela == EnumTabela.Produto).ToList();
            // OrderBy on the bool key maps DeleteAll to false, which sorts first, while the
            // inserts keep their order; the expected sequence is therefore one wipe followed by
            // four inserts.
            Assert.Equal(new[] { EnumOperacaoSql.DeleteAll, EnumOperacaoSql.Insert, EnumOperacaoSql.Insert, EnumOperacaoSql.Insert, EnumOperacaoSql.Insert }, produtos.Select(x => x.Operacao).OrderBy(x => x != EnumOperacaoSql.DeleteAll).ToArray());
        }
    }

    public class IntegradorImportacaoTests : IClassFixture<IntegradorFixture>
    {
        private readonly IntegradorFixture _integrador;

        public IntegradorImportacaoTests(IntegradorFixture integrador)
        {
            _integrador = integrador;
        }

        /// <summary>The PDV's import of its remittances, as the sale screen runs it at start and after each sale.</summary>
        internal static void Importar()
        {
            var empresa = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IEmpresaService>().ObterTodos().Single();
            // The sale screen's static services are set first, in place of the sale screen's own
            // start.
            QuateTor.UI.PDV.FrmFrenteCaixaGenerico.balancaService = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Geral.IBalancaService>();
            QuateTor.UI.PDV.FrmFrenteCaixaGenerico.bancoContaService = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Bancarios.IBancoContaService>();
            QuateTor.UI.PDV.FrmFrenteCaixaGenerico.cartaoClienteService = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Bancarios.ICartaoClienteService>();
            // Responder needs a value back, so the import is wrapped in a lambda that returns 0.
            Telas.Responder(() => { new QuateTor.UI.PDV.FrmLogImportacao(new QuateTor.Domain.Entities.FluxosCaixa.Pdv { PdvId = 1 }, empresa).Importar(); return 0; });
        }

        [Fact]
        public void ProdutoAlteradoNoErp_ChegaAoPdvPeloIntegradorEPelaImportacao()
        {
            var produtos = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IProdutoService>();
            // The ERP's company and operators, as the first login brings them to the PDV.
            new QuateTor.UI.Comum.Views.FrmLogin().ImportarDoFinanceiro();
            // A mistyped password brings them in again.
            new QuateTor.UI.Comum.Views.FrmLogin().Logar("Ana Souza", "errada");
            // A first export and import, before anything is changed in the ERP.
            _integrador.Servico.Exportar();
            Importar();
            // The new description must not be there yet, or the final check would prove nothing.
            Assert.NotEqual("ARROZ INTEGRAL 5KG", produtos.ObterPorCodigo("1").Descricao);
            // The cashiers, brought in by the login and sent again by the Integrador, stand once, each
            // under the ERP's id, which the order import (F8) and the sync to the ERP read.
            var operadores = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IOperadorService>().ObterTodos().OrderBy(x => x.Codigo);
            // The order by Codigo makes the two arrays comparable; the codes and ids must match,
            // with no duplicate left by the second import.
            Assert.Equal(new[] { "1", "2" }, operadores.Select(x => x.Codigo));
            Assert.Equal(new[] { "1", "2" }, operadores.Select(x => x.OperadorId.ToString()));

            // The product is renamed in the ERP and a control row for code 1 is added, so the next
            // Exportar picks the change up.
            Banco.Isql(QuateTor.Domain.ValueObjects.Geral.BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro).DataBase,
                "update produto set descricao = 'ARROZ INTEGRAL 5KG' where id = 1; insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (1, 2, '1', 1);");
            _integrador.Servico.Exportar();
            Importar();

            // The new name reaches the PDV only through both steps, the export and then the
            // import.
            Assert.Equal("ARROZ INTEGRAL 5KG", produtos.ObterPorCodigo("1").Descricao);
        }
    }

    public class IntegradorExclusaoTests : IClassFixture<IntegradorFixture>
    {
        private readonly IntegradorFixture _integrador;

        public IntegradorExclusaoTests(IntegradorFixture integrador)
        {
            _integrador = integrador;
        }

        [Fact]
        public void ExclusoesNoErp_ChegamAoPdv()
        {
            var balancas = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Geral.IBalancaService>();
            var cartoes = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Bancarios.ICartaoClienteService>();
            var operadores = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IOperadorService>();
            // The login import comes first, so the cashiers exist on the PDV before anything is
            // deleted.
            new QuateTor.UI.Comum.Views.FrmLogin().ImportarDoFinanceiro();
            _integrador.Servico.Exportar();
            IntegradorImportacaoTests.Importar();
            // A baseline before the deletes: one scale, and at least one card.
            Assert.Single(balancas.ObterTodos());
            Assert.NotEmpty(cartoes.ObterTodos());

            // The ERP drops its scale and a cashier; the Integrador sends each as a delete with its code.
            Banco.Isql(QuateTor.Domain.ValueObjects.Geral.BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro).DataBase,
                "delete from fnc_balancas where id = 1; delete from fnc_operador_caixa where id_funcionario = 2; delete from fnc_func_vend where id = 2; " +
                "insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (6, 3, '1', 1); insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (9, 3, '2', 1);");
            // This export turns the two control rows into delete remittances.
            _integrador.Servico.Exportar();
            // A wipe of the card table, as the Integrador's options send one for the products.
            CompositionRoot.Resolve<IExportacaoPdvRemessaService>().IncluirMuitos(new[] { new ExportacaoPdvRemessa { NomeArquivo = "INTEGRADOR_FINANCEIRO", NumeroPdv = 1, Tabela = EnumTabela.CartaoCliente, Operacao = EnumOperacaoSql.DeleteAll, Texto = "" } });
            IntegradorImportacaoTests.Importar();

            // After the import the scale is gone, cashier 2 is removed with only code 1 left, and
            // the card wipe has emptied the card table.
            Assert.Empty(balancas.ObterTodos());
            Assert.Equal(new[] { "1" }, operadores.ObterTodos().Select(x => x.Codigo));
            Assert.Empty(cartoes.ObterTodos());
        }
    }
}
