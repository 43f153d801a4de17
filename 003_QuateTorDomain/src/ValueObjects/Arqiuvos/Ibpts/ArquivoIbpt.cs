/*
 * Loads tax-rate rows from a semicolon-separated text file into Ibpt objects. The first line is
 * read and discarded as a header, and each later line must have at least 13 fields in a fixed
 * order, or indexing throws. A missing file raises an exception naming the path.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Ibpts
{
    public class ArquivoIbpt
    {
        public static IEnumerable<Ibpt> ObterIbptsDoArquivoCsv(string caminhoArquivo)
        {
            if (!File.Exists(caminhoArquivo))
            {
                throw new Exception($"O arquivo {caminhoArquivo}\nnão foi localizado!");
            }

            // Encoding.Default is the platform's default text encoding, so accented descriptions
            // read correctly only when the file uses that encoding.
            var sr = new StreamReader(caminhoArquivo, Encoding.Default);
            var ibpts = new List<Ibpt>();
            string line = null;

            sr.ReadLine();
            while ((line = sr.ReadLine()) != null)
            {
                EnumTipoIbpt tipoIbpt;
                var camposArquivos = line.Split(';');

                // The parse result is ignored, so an unrecognised type leaves tipoIbpt at the
                // enum's default value.
                Enum.TryParse(camposArquivos[2], out tipoIbpt);

                // Decimal commas become dots before invariant parsing, so "4,20" reads as 4.20 on
                // any machine; the two dates, however, parse with the current culture.
                ibpts.Add(new Ibpt
                {
                    Codigo = camposArquivos[0],
                    Excecao = camposArquivos[1],
                    Tipo = tipoIbpt,
                    Descricao = camposArquivos[3],
                    AliquotaNacionalFederal = decimal.Parse(camposArquivos[4].Replace(",", "."), CultureInfo.InvariantCulture),
                    AliquotaImportadoFederal = decimal.Parse(camposArquivos[5].Replace(",", "."), CultureInfo.InvariantCulture),
                    AliquotaEstadual = decimal.Parse(camposArquivos[6].Replace(",", "."), CultureInfo.InvariantCulture),
                    AliquotaMunicipal = decimal.Parse(camposArquivos[7].Replace(",", "."), CultureInfo.InvariantCulture),
                    DataVigenciaInicio = DateTime.Parse(camposArquivos[8]),
                    DataVigenciaFim = DateTime.Parse(camposArquivos[9]),
                    Chave = camposArquivos[10],
                    Versao = camposArquivos[11],
                    Fonte = camposArquivos[12],
                });
            }     

            sr.Close();

            return ibpts;
        }
    }
}
