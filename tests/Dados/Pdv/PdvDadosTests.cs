/*
 * Tests of the PDV's data layer, run over the databases held by PdvFixture. The checks cover five
 * behaviours: every domain service interface that has an implementing class resolves, the PDV
 * connection is stored with its password only in encrypted form, operator login tells a cashier
 * from a supervisor, the version service applies pending scripts in order, and a mail send the
 * server refuses is recorded as an error. Each test resolves its services through the static
 * CompositionRoot and checks the resulting rows or files directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Criptografia;
using QuateTor.Tests.Infra;
using Xunit;

namespace QuateTor.Tests.Dados.Pdv
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, never in parallel, so these tests
    /// never touch the shared database files at the same moment.
    /// </summary>
    [Collection("Pdv")]
    public class PdvDadosTests
    {
        private readonly PdvFixture _pdv;

        public PdvDadosTests(PdvFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void CompositionRoot_ResolveTodosOsServicosLigados()
        {
            var dominio = typeof(IBDService).Assembly;
            // Resolve is a static generic method, so it is fetched once by reflection and closed
            // over each interface at run time; Invoke gets null as the target and no arguments.
            var resolver = typeof(CompositionRoot).GetMethod("Resolve");
            // Only interfaces under the services namespace that have at least one assignable class
            // in the domain assembly are taken, so an interface with no class there is skipped
            // rather than failing.
            var servicos = dominio.GetTypes().Where(t => t.IsInterface && t.Namespace.StartsWith("QuateTor.Domain.Interfaces.Services")
                && dominio.GetTypes().Any(c => c.IsClass && t.IsAssignableFrom(c))).ToList();

            // Without this floor, a filter that matched nothing would let the loop below pass
            // without checking anything.
            Assert.True(servicos.Count > 50);
            foreach (var servico in servicos)
                Assert.NotNull(resolver.MakeGenericMethod(servico).Invoke(null, null));
        }

        [Fact]
        public void ConfiguracaoDosBancos_GravadaComSenhaCriptografada()
        {
            var xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConexaoBancoDados.xml"));
            var bd = CompositionRoot.Resolve<IBDService>().ObterPorSistema(EnumTipoBD.PDV);

            // The service hands back the decrypted password while the file keeps only the
            // encrypted text; the last check relies on Criptografar giving the same text each time
            // for the same input.
            Assert.Equal(Path.Combine(_pdv.Pasta, "PDV.FDB"), bd.DataBase);
            Assert.Equal("masterkey", bd.Password);
            Assert.DoesNotContain("masterkey", xml);
            Assert.Contains(Cripitrografia.Criptografar("masterkey"), xml);
        }

        [Fact]
        public void Operador_LogaESoSupervisorAutoriza()
        {
            var operadores = CompositionRoot.Resolve<IOperadorService>();

            Assert.Equal("Caixa Um", operadores.Logar("caixa", "123").Nome);
            Assert.Null(operadores.Logar("caixa", "errada"));
            // The right password alone is not enough here: a cashier's credentials are refused by
            // the supervisor login.
            Assert.Null(operadores.LogarSupervisor("caixa", "123"));
            Assert.Equal(EnumTipoOperador.Supervisor, operadores.LogarSupervisor("super", "999").TipoOperador);
        }

        [Fact]
        public void VersaoBD_AplicaOsScriptsPendentesEmOrdem()
        {
            // Script 2 inserts into the table that script 1 creates, so it succeeds only if the
            // scripts run in version order.
            Banco.Isql(Path.Combine(_pdv.Pasta, "VERSAO.FDB"),
                "insert into versoes values ('PDV', 1, 'create table teste_versao (id integer)');\n" +
                "insert into versoes values ('PDV', 2, 'insert into teste_versao values (2)');");

            CompositionRoot.Resolve<IVersaoBDService>().AtualizarBancoDeDadosPDV();

            // The stored version is the last one applied, and the row with id 2 shows that the
            // second script ran after the table existed.
            Assert.Equal("2", Consulta("select versao from versao_banco_dados"));
            Assert.Equal("2", Consulta("select id from teste_versao"));
        }

        [Fact]
        public void EnvioDosXmls_ServidorQueRecusaFicaComoErro()
        {
            // The mail setup points SMTP at port 1 on localhost and stores the password encrypted,
            // in the same form the service decrypts; the XML path is the fixture's folder.
            Banco.Isql(Path.Combine(_pdv.Pasta, "EMAIL.FDB"), string.Format(
                "insert into email_configuracao (email, senha, smtp, porta, assunto, texto, caminho_xml, dia_mes_envio, tipo_envio) values ('loja@mail.example', '{0}', 'localhost', '1', 'XMLs', 'Segue', '{1}', 1, 1); " +
                "insert into email_destinatario (email_destinatario_id, nome) values (1, 'Contador'); insert into email_destinatario_item (email_destinatario_id, email) values (1, 'contador@mail.example');",
                Cripitrografia.Criptografar("senha"), _pdv.Pasta));

            new QuateTor.UI.PDV.FrmEnviaEmilDestinatarioAutomatico(_pdv.Empresa, CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Sats.ICfeService>()).EnviarEmail(false);

            // Single also proves that the attempt left exactly one control row.
            Assert.Equal(EnumEmailControleStatus.Erro, CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Emails.IEmailControleEnvioService>().ObterTodos().Single().Status);
        }

        /// <summary>
        /// Opens a separate Firebird connection to PDV.FDB and returns the first column of the
        /// first row as text.
        /// </summary>
        private string Consulta(string sql)
        {
            using (var conexao = new FirebirdSql.Data.FirebirdClient.FbConnection("DataSource=localhost;User=SYSDBA;Password=masterkey;Charset=NONE;Database=" + Path.Combine(_pdv.Pasta, "PDV.FDB")))
            {
                conexao.Open();
                return new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conexao).ExecuteScalar().ToString();
            }
        }
    }
}
