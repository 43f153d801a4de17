/*
 * Writes a text file line by line through one static writer shared by the whole process, so
 * CriaArquivo must run before EscreveArquivo and FechaArquivo, and a second CriaArquivo replaces
 * that writer. RenomearArquivo copies with overwrite, deletes the source, and silently ignores a
 * missing path.
 */
using System.IO;

namespace QuateTor.Domain.ValueObjects.Arqiuvos
{
    public class ArquivoTexto
    {
        private static TextWriter arquivoMagnetico;

        public static void CriaArquivo(string pathFile)
        {
            arquivoMagnetico = File.CreateText(pathFile);
        }

        public static void EscreveArquivo(string linhaTxt)
        {
            arquivoMagnetico.WriteLine(linhaTxt);
        }

        public static void FechaArquivo()
        {
            arquivoMagnetico.Flush();
            arquivoMagnetico.Close();
        }

        public static void RenomearArquivo(string path, string novoNome)
        {
            if (!File.Exists(path))
                return;

            var arquivo = new FileInfo(path);

            arquivo.CopyTo(System.IO.Path.Combine(arquivo.DirectoryName, novoNome), true);

            arquivo.Delete();
        }
    }
}
