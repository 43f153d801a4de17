/*
 * Starts the update server as a separate mono process over a Firebird database of its own. It then
 * checks two things: that the Configurador's registration call stores a PDV key on that server,
 * and that a version report changes the stored release only when it carries the right password.
 * The fixture creates the database, starts the process and waits for its first output line, all in
 * its constructor. It reads the server's table directly with SQL by registration key, and kills
 * the process on Dispose. xUnit builds both class fixtures once for the class, before the test
 * runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Infra.Criptografia;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.Tests.Infra;
using QuateTor.UI.ConfiguradorPDV;
using Xunit;

namespace QuateTor.Tests.Atualizador
{
    /// <summary>The update server as its README command starts it, over a new database of its own.</summary>
    public class AtualizadorFixture : IDisposable
    {
        /// <summary>
        /// The server process; it runs from the fixture's construction until Dispose kills it, so
        /// it serves every test of the class.
        /// </summary>
        private readonly Process _servidor;

        public AtualizadorFixture()
        {
            // The path returned here is both the argument the server is started with and the
            // database ClienteSistema connects to.
            Banco = QuateTor.Tests.Infra.Banco.Criar(QuateTor.Tests.Infra.Banco.NovaPasta(), "atualizador");
            var programa = Path.Combine(QuateTor.Tests.Infra.Banco.Raiz, "006_ZenrorenAtualizadorOnlineServer", "bin", "Debug", "net48", "AtualizadorOnlineServer.exe");
            // The program path and the database path are each quoted, so paths with spaces stay
            // single arguments; UseShellExecute must be false for the output to be redirected.
            _servidor = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", programa, Banco)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so the constructor returns only after
            // the server has produced output.
            _servidor.StandardOutput.ReadLine();
        }

        public string Banco { get; private set; }

        /// <summary>The registered system of that key: its id and the release it runs.</summary>
        public Tuple<int, int> ClienteSistema(string chave)
        {
            // A new connection for each lookup, closed by the using block, so every call reads the
            // table afresh.
            using (var conexao = new FbConnection(string.Format("DataSource=localhost;Database={0};User=SYSDBA;Password=masterkey", Banco)))
            {
                conexao.Open();
                // Parameterised by the key; with no matching row the method returns null, and with
                // several rows only the first is read.
                var comando = new FbCommand("select cliente_sistema_id, atualizacao_id from cliente_sistema where chave_registro_individual = @chave", conexao);
                comando.Parameters.AddWithValue("@chave", chave);
                using (var dr = comando.ExecuteReader())
                    return dr.Read() ? Tuple.Create(dr.GetInt32(0), dr.GetInt32(1)) : null;
            }
        }

        public void Dispose()
        {
            _servidor.Kill();
        }
    }

    public class AtualizadorTests : IClassFixture<QuateTor.Tests.Pdv.PdvInicioFixture>, IClassFixture<AtualizadorFixture>
    {
        private readonly AtualizadorFixture _servidor;

        public AtualizadorTests(QuateTor.Tests.Pdv.PdvInicioFixture pdv, AtualizadorFixture servidor)
        {
            _servidor = servidor;
        }

        [Fact]
        public void PdvRegistradoPeloConfiguradorEVersaoInformadaGravadosNoServidor()
        {
            // The Configurador's static selected company carries the registration key that the
            // test later looks up on the server.
            FrmMain.empresaSelecionada = new Empresa { Cnpj = "61585865000151", RazaoSocial = "Mercadinho Boa Vista", Email = "loja@example.com", ChaveRegistroIndividual = "CHAVE-PDV-1" };
            // The binding and address of the programs' settings, given directly: Mono reads a client
            // endpoint from the settings once per process, and the Configurador's tests read it.
            var endereco = new System.ServiceModel.EndpointAddress("http://localhost:5000/AtualizadorOnline/WCF/ClienteServService.svc");
            // Replaces the static service client, so the registration call goes to the server this
            // fixture started.
            FrmMain.clienteAtualizacaoServService = new QuateTor.UI.ConfiguradorPDV.ClienteServService.ClienteServServiceClient(new System.ServiceModel.BasicHttpBinding(), endereco);

            new FrmPDV().IncluirClienteSistemaServidorZenroren();
            // Polls until the row exists, so the test does not depend on when the registration's
            // write becomes visible.
            QuateTor.Tests.Pdv.PdvSupervisorFixture.Aguardar(() => _servidor.ClienteSistema("CHAVE-PDV-1") != null);
            var registrado = _servidor.ClienteSistema("CHAVE-PDV-1");
            Assert.NotNull(registrado);
            // Item2 is atualizacao_id: a newly registered system has release 0 until a version
            // report is accepted.
            Assert.Equal(0, registrado.Item2);

            // The version report, as the PDV's start sends it.
            var pdv = new QuateTor.UI.PDV.ClienteAtualizacaoServService.ClienteServServiceClient(new System.ServiceModel.BasicHttpBinding(), endereco);
            // Wait blocks on the asynchronous call, so the assertion after it reads the table only
            // once the server has answered; the wrong password leaves the release at 0.
            pdv.AlterarAtualizacaoDoSistemaAsync("1.0.0", "CHAVE-PDV-1", "senha errada").Wait();
            Assert.Equal(0, _servidor.ClienteSistema("CHAVE-PDV-1").Item2);
            // The same report with the service password moves the release from 0 to 1.
            pdv.AlterarAtualizacaoDoSistemaAsync("1.0.0", "CHAVE-PDV-1", Cripitrografia.PasswordWebService).Wait();
            Assert.Equal(1, _servidor.ClienteSistema("CHAVE-PDV-1").Item2);
        }
    }
}
