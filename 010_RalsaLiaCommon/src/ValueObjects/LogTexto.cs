/*
 * Writes each call's log text to a new text file in a LogServico subfolder of the given path,
 * creating the folder when it is absent.
 */
using System;
using System.IO;
using System.Text;

namespace RalsaLia.Common.ValueObjects
{
    public class LogTexto
    {
        public static void EscreverLog(string caminhoArquivo, StringBuilder log)
        {
            var pastaLog = Path.Combine(caminhoArquivo, "LogServico");

            if (!Directory.Exists(pastaLog))
            {
                Directory.CreateDirectory(pastaLog);
            }

            // The name is the current time down to the second (14 digits). Two calls in the same
            // second get the same name, and the later one overwrites the earlier.
            var writer = new StreamWriter(Path.Combine(pastaLog, DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"));
            // The first line is the current time in the default culture format, followed by the
            // log text.
            writer.WriteLine(string.Format("{0}", DateTime.Now));
            writer.WriteLine(log.ToString());
            writer.Close();
        }
    }
}
