/*
 * Reads a semicolon-separated file into a list of Cest entities and throws if the path does not
 * exist. The first line is skipped as a header. Each later line needs at least three columns: the
 * code with masks removed, the trimmed NCM/SH value, and the description with special characters
 * replaced.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Cest
{
    public class ArquivoCest
    {
        public static IEnumerable<Entities.Produtos.Cest> ObterIbptsDoArquivoCsv(string caminhoArquivo)
        {
            if (!File.Exists(caminhoArquivo))
            {
                throw new Exception(string.Format("O arquivo {0}\nnão foi localizado!", caminhoArquivo));
            }

            // The file is read with the system default encoding.
            var reader = new StreamReader(caminhoArquivo, Encoding.Default);
            var cests = new List<Entities.Produtos.Cest>();

            string linha = null;

            reader.ReadLine();
            while ((linha = reader.ReadLine()) != null)
            {
                string[] array = linha.Split(';');

                cests.Add(new Entities.Produtos.Cest
                {
                    Codigo = Texto.RemoveMascaras(array[0]),
                    NcmSh = array[1].Trim(),
                    Descricao = Texto.TrocaCaracteresEspeciais(array[2].Trim())
                });
            }
            reader.Close();
            return cests;
        }
    }
}
