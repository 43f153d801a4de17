/*
 * Gathers one month's sale and cancellation XML files into a single zip archive to attach to an
 * email. ObterXmlsCompactados runs the steps in a fixed order: it recreates a working folder,
 * copies every matching XML into it while counting and listing the names, zips that folder and
 * then deletes it, so only the zip remains. All folder paths are built from the root path, the
 * year and the month name, so the constructor's month and year choose the reference. The count and
 * the name list live in fields that are filled during copying and then read into the returned
 * EmailArquivo.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using QuateTor.Domain.Entities.Emails;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class ArquivosXmls
    {
        private readonly int _mes;
        private readonly int _ano;
        /// <summary>
        /// This counter and the name list below only grow and are never reset, so a second
        /// ObterXmlsCompactados call on the same instance adds to the first call's totals.
        /// </summary>
        private int quantidadeXmlNoAnexo;
        private readonly string _caminhoXml;
        private readonly string _mesEstenso;
        private StringBuilder nomesArquivosXml;

        public ArquivosXmls(string caminhoXml, int mes, int ano)
        {
            _mes = mes;
            _ano = ano;
            _caminhoXml = caminhoXml;
            // The month name comes from the current culture's MMMM format and names the folders; a
            // mes outside 1–12 makes the DateTime constructor throw here.
            _mesEstenso = new DateTime(ano, mes, 1).ToString("MMMM");
            nomesArquivosXml = new StringBuilder();
        }

        public EmailArquivo ObterXmlsCompactados()
        {
            var diretorioTemporario = CriarDiretorioTemporario();
            CopiarTodosXmlsDaReferenciaParaDiretorioTemporario(diretorioTemporario);
            var caminhoNomeArquivo = CompactarXmls(diretorioTemporario);
            // This runs only after the zip is written; if zipping throws, the folder stays, and
            // the next run's CriarDiretorioTemporario removes it.
            DeletarPastaTemporaria(diretorioTemporario);
            return new EmailArquivo()
            {
                NomeArquivo = Path.GetFileName(caminhoNomeArquivo),
                CaminhoArquivo = Path.GetDirectoryName(caminhoNomeArquivo),
                Anexos = nomesArquivosXml,
                QuantidadeDeXmlNoAnexo = quantidadeXmlNoAnexo
            };
        }

        private string CompactarXmls(string diretorioTemporario)
        {
            // The zip sits beside the working folder: a folder ending in _xmls gives the same path
            // plus .zip. An old zip of that name is deleted first because CreateFromDirectory will
            // not overwrite an existing file.
            var caminhoNome = diretorioTemporario + ".zip";
            if (File.Exists(caminhoNome))
            {
                File.Delete(caminhoNome);
            }

            ZipFile.CreateFromDirectory(diretorioTemporario, caminhoNome);

            return caminhoNome;
        }

        private void CopiarTodosXmlsDaReferenciaParaDiretorioTemporario(string diretorioTemporario)
        {
            // The working folder was created under this Saida month folder, so the folder exists
            // by now. GetFiles returns a complete array before copying starts, so copies written
            // into the subfolder are not picked up again.
            if (Directory.Exists(ObterDiretorioReferenciaSaida()))
            {
                var xmlsVendas = Directory.GetFiles(ObterDiretorioReferenciaSaida(), "*env.xml", SearchOption.AllDirectories);

                foreach (var arquivo in xmlsVendas)
                {
                    var fileInfo = new FileInfo(arquivo);
                    // Copying flattens subfolders into one folder. A name seen twice, even across
                    // the sale and cancel folders, overwrites the earlier copy but is still
                    // counted and listed again.
                    fileInfo.CopyTo(Path.Combine(diretorioTemporario, fileInfo.Name), true);
                    // Every name is followed by ';', so two files give "a.xml;b.xml;".
                    nomesArquivosXml.Append(fileInfo.Name + ";");
                    quantidadeXmlNoAnexo++;
                }
            }

            if (Directory.Exists(ObterDiretorioReferenciaCancelamento()))
            {
                var xmlsCancelados = Directory.GetFiles(ObterDiretorioReferenciaCancelamento(), "*env.xml", SearchOption.AllDirectories);

                foreach (var arquivo in xmlsCancelados)
                {
                    var fileInfo = new FileInfo(arquivo);
                    fileInfo.CopyTo(Path.Combine(diretorioTemporario, fileInfo.Name), true);
                    nomesArquivosXml.Append(fileInfo.Name + ";");
                    quantidadeXmlNoAnexo++;
                }
            }
        }

        private void DeletarPastaTemporaria(string diretorioTemporario)
        {
            var diretorio = new DirectoryInfo(diretorioTemporario);
            diretorio.Delete(true);
        }

        private string CriarDiretorioTemporario()
        {
            // The working folder sits inside the Saida reference folder as <month>_<year>_xmls. A
            // leftover one is deleted so that stale copies from a failed run are not zipped.
            var diretorioTemporario = Path.Combine(_caminhoXml, "BACKUP", "CFE", "Saida", "Producao", _ano.ToString(), _mesEstenso, $"{_mesEstenso}_{_ano}_xmls");
            if (Directory.Exists(diretorioTemporario))
            {
                Directory.Delete(diretorioTemporario, true);
            }
            Directory.CreateDirectory(diretorioTemporario);

            return diretorioTemporario;
        }

        private string ObterDiretorioReferenciaSaida()
        {
            return Path.Combine(_caminhoXml, "BACKUP", "CFE", "Saida", "Producao", _ano.ToString(), _mesEstenso);
        }
        private string ObterDiretorioReferenciaCancelamento()
        {
            return Path.Combine(_caminhoXml, "BACKUP", "CFE", "Cancelamento", "Producao", _ano.ToString(), _mesEstenso);
        }
    }
}
