/*
 * Error log entry that stamps a new Guid and the local time at construction. On Salvar, it writes
 * a header line and then each error message to its own file under a LogErros folder beside the
 * executing assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace QuateTor.Domain.Entities.Geral
{
    public class LogErro
    {
        public LogErro(List<string> erros)
        {
            LogErroId = Guid.NewGuid();
            Data = DateTime.Now;
            Erros = erros;
        }

        public Guid LogErroId { get; private set; }
        public DateTime Data { get; private set; }
        private List<string> Erros { get; set; }

        public void Salvar()
        {
            var appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            var caminhoLogErros = Path.Combine(appPath, "LogErros");

            // The folder is created only when missing, and the file name Log.<guid> keeps every
            // entry in a separate file.
            if (!Directory.Exists(caminhoLogErros))
            {
                Directory.CreateDirectory(caminhoLogErros);
            }

            var sw = new StreamWriter(Path.Combine(caminhoLogErros, string.Format("Log.{0}", LogErroId)));
            sw.WriteLine(string.Format("Data Hota: {0}", Data.ToString("dd/MM/yyyy HH:mm:ss")));
            foreach (var erro in Erros)
            {
                sw.WriteLine(erro);
            }
            sw.Close();
            sw.Dispose();
        }
    }
}
