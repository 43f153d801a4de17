using System;
using System.Diagnostics;

namespace QuateTor.Tests.Infra
{
    /// <summary>Starts tests/Sonda, the PDV's start in a process of its own.</summary>
    public static class Sonda
    {
        public const int Pronto = 42;

        /// <summary>
        /// Runs the start in a new process, then the sale of the items given, and returns its exit
        /// code and what it printed; a start still open after 3 minutes (a key that never reached
        /// its screen) is ended.
        /// </summary>
        public static Tuple<int, string> Iniciar(string login, string senha, params string[] itens)
        {
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2} {3}", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sonda.exe"), login, senha, string.Join(" ", itens))) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            using (var processo = Process.Start(info))
            {
                var erros = processo.StandardError.ReadToEndAsync();
                var saida = processo.StandardOutput.ReadToEndAsync();
                if (!processo.WaitForExit(180000))
                    processo.Kill();
                processo.WaitForExit();
                return Tuple.Create(processo.ExitCode, saida.Result + erros.Result);
            }
        }
    }
}
