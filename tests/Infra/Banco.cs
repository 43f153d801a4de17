/*
 * Builds throw-away Firebird databases for the tests by running shell tools as child processes. A
 * new temporary folder is created, database/criar.sh makes the empty database there, and then the
 * optional seed script from tests/Dados is fed to isql-fb. Any tool that exits non-zero raises an
 * exception that includes its output. Mapeamento makes the AutoMapper setup run at most once per
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace QuateTor.Tests.Infra
{
    /// <summary>Makes Firebird databases from database/ in a temporary folder for the tests.</summary>
    public static class Banco
    {
        /// <summary>
        /// Four levels up from the test binaries' folder is taken to be the repository root; the
        /// database/ and tests/Dados paths hang from it.
        /// </summary>
        public static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        public static string NovaPasta()
        {
            // A new GUID folder for each call keeps databases from different runs or fixtures
            // apart.
            var pasta = Path.Combine(Path.GetTempPath(), "quatetor-testes", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        /// <summary>Creates NAME.FDB from database/NAME.sql, then runs tests/Dados/NAME.sql on it when there is one and dados asks for it.</summary>
        public static string Criar(string pasta, string nome, bool dados = true)
        {
            Executar("bash", string.Format("\"{0}\" \"{1}\" {2}", Path.Combine(Raiz, "database", "criar.sh"), pasta, nome), null);
            // The database file is expected to be named after the upper-cased name plus .FDB, in
            // the given folder.
            var arquivo = Path.Combine(pasta, nome.ToUpperInvariant() + ".FDB");
            var teste = Path.Combine(Raiz, "tests", "Dados", nome + ".sql");
            // Seeding is skipped when the caller passes false or when there is no script for that
            // name.
            if (dados && File.Exists(teste))
                Isql(arquivo, File.ReadAllText(teste));
            return arquivo;
        }

        public static void Isql(string arquivo, string sql)
        {
            // -bail stops at the first failing statement, which then gives a non-zero exit. The
            // commit is appended so the seed data is kept.
            Executar("isql-fb", string.Format("-q -bail -user SYSDBA -password masterkey \"localhost:{0}\"", arquivo), sql + "\ncommit;\n");
        }

        private static void Executar(string programa, string argumentos, string entrada)
        {
            var info = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var processo = Process.Start(info))
            {
                // Standard input is closed even when there is nothing to send, so the child sees
                // end of input and doesn't wait on it.
                if (entrada != null)
                    processo.StandardInput.Write(entrada);
                processo.StandardInput.Close();
                var saida = processo.StandardOutput.ReadToEnd() + processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                // On failure the message holds the command line and everything it printed, which
                // is where script errors show up.
                if (processo.ExitCode != 0)
                    throw new InvalidOperationException(programa + " " + argumentos + ": " + saida);
            }
        }
    }
}

namespace QuateTor.Tests.Infra
{
    /// <summary>AutoMapper's static configuration, set once per process as the programs do at start.</summary>
    public static class Mapeamento
    {
        /// <summary>
        /// This flag makes repeat calls within the same process return at once.
        /// </summary>
        private static bool _registrado;

        public static void Registrar()
        {
            if (_registrado)
                return;
            RalsaLia.Financeiro.Applications.AutoMapper.AutoMapperConfig.RegisterMappings();
            _registrado = true;
        }
    }
}
