/*
 * Saves and reads one service configuration in an XML file named
 * ConfiguracaoZenrorenFinanceiroServico.xml, inside a folder chosen at run time.
 * DefinirCaminhoArquivo must run first, because every other method uses the static paths it sets.
 * Writes go through XmlDocument: Incluir rebuilds the file from an empty root and appends one
 * entry, while Alterar edits the entry in place and falls back to Incluir on any failure. Reads go
 * through XmlSerializer, which maps the ArrayOf… root written here back to a list. All members are
 * static and share one _doc and one pair of paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalsaLia.Common.ValueObjects
{
    public class DefinirCaminhoArquivoXml
    {
        private static string nomeArquivoXml = "ConfiguracaoZenrorenFinanceiroServico.xml";
        /// <summary>
        /// Shared by Incluir and Alterar: when Alterar falls back to Incluir, its final Save writes
        /// the document that Incluir assigned here.
        /// </summary>
        private static XmlDocument _doc;
        private static string _caminhoArquivoXml = null;
        private static string _caminhoNomeArquivoXml = null;

        public static void DefinirCaminhoArquivo(string caminhoArquivoXml)
        {
            // Before this runs, both paths are null, so ExisteArquivoXml reports false and
            // LerArquivoXml returns an empty list.
            _caminhoArquivoXml = caminhoArquivoXml;
            _caminhoNomeArquivoXml = Path.Combine(_caminhoArquivoXml, nomeArquivoXml);
        }

        public static void Incluir(ConfiguracaoZenrorenFinanceiroServico config)
        {
            // Any existing file is deleted first, so after Incluir the file holds exactly this one
            // entry and nothing older.
            CriarArquivoXml();

            _doc = new XmlDocument();
            // Without a resolver, external references in the file are not fetched while loading.
            _doc.XmlResolver = null;
            _doc.Load(_caminhoNomeArquivoXml);

            XmlNode xNodeConfig = _doc.CreateElement("ConfiguracaoZenrorenFinanceiroServico");

            XmlNode xNodeServicoEndereco = _doc.CreateElement("ServicoEndereco");
            XmlNode xNodeServicoPorta = _doc.CreateElement("ServicoPorta");
            XmlNode xNodeAtivo = _doc.CreateElement("Ativo");

            // A null ServicoEndereco or ServicoPorta throws here, after the file has already been
            // reset to an empty root.
            xNodeServicoEndereco.InnerText = config.ServicoEndereco.ToString();
            xNodeServicoPorta.InnerText = config.ServicoPorta.ToString();
            // Written in lowercase because XmlSerializer reads a bool only from true, false, 1 or
            // 0, so the text True would fail in LerArquivoXml.
            xNodeAtivo.InnerText = config.Ativo.ToString().ToLower();

            xNodeConfig.AppendChild(xNodeServicoEndereco);
            xNodeConfig.AppendChild(xNodeServicoPorta);
            xNodeConfig.AppendChild(xNodeAtivo);

            // This root name is the one XmlSerializer expects for a List of
            // ConfiguracaoZenrorenFinanceiroServico.
            _doc.SelectSingleNode(@"/ArrayOfConfiguracaoZenrorenFinanceiroServico").AppendChild(xNodeConfig);
            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static void Alterar(ConfiguracaoZenrorenFinanceiroServico config)
        {

            _doc = new XmlDocument();
            _doc.XmlResolver = null;

            try
            {
                // A missing file, or a missing entry or child node (SelectSingleNode returns
                // null), throws and sends control to the catch, which rebuilds the file from
                // config.
                _doc.Load(_caminhoNomeArquivoXml);

                // If several entries exist, only the first one is edited.
                XmlNode xNodeConfig = _doc
                                          .SelectSingleNode(@"/ArrayOfConfiguracaoZenrorenFinanceiroServico/ConfiguracaoZenrorenFinanceiroServico");

                xNodeConfig.SelectSingleNode("./ServicoEndereco").InnerText = config.ServicoEndereco.ToString();
                xNodeConfig.SelectSingleNode("./ServicoPorta").InnerText = config.ServicoPorta.ToString();
                xNodeConfig.SelectSingleNode("./Ativo").InnerText = config.Ativo.ToString().ToLower();
            }
            catch (Exception)
            {
                CriarArquivoXml();
                Incluir(config);
            }

            // After the fallback, _doc is the document Incluir built and saved, so this writes the
            // same content again. On the normal path this is the only save.
            _doc.Save(_caminhoNomeArquivoXml);
        }
        

        public static ConfiguracaoZenrorenFinanceiroServico ObterConfiguracao()
        {
            LerArquivoXml();
            // Returns null when the file is missing or holds no entries.
            return LerArquivoXml().FirstOrDefault();   
        }

        private static void CriarArquivoXml()
        {
            if (!Directory.Exists(_caminhoArquivoXml))
            {
                Directory.CreateDirectory(_caminhoArquivoXml);
            }

            // An existing file is always deleted, so this resets the configuration rather than
            // only creating it.
            if (File.Exists(_caminhoNomeArquivoXml))
            {
                File.Delete(_caminhoNomeArquivoXml);
            }

            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                XmlTextWriter xtw;
                // Writes an XML declaration followed by an empty root element, indented by two
                // spaces.
                xtw = new XmlTextWriter(_caminhoNomeArquivoXml, Encoding.UTF8)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 2
                };
                //Escreve documento XML
                xtw.WriteStartDocument();
                //Escreve elemento do nó raiz
                xtw.WriteStartElement("ArrayOfConfiguracaoZenrorenFinanceiroServico");
                //Fecha o nó raiz
                xtw.WriteEndElement();
                //Fecha documento XML
                xtw.WriteEndDocument();
                //Executa os comandos e limpa o buffer
                xtw.Flush();
                //Fecha XmlTextWriter e libera recursos
                xtw.Close();
                //Impossível exluir ou modificar um arquivo até que ele seja fechado
            }
        }

        public static bool ExisteArquivoXml()
        {
            return File.Exists(_caminhoNomeArquivoXml);
        }

        public static IEnumerable<ConfiguracaoZenrorenFinanceiroServico> LerArquivoXml()
        {
            var lstLogsServidor = new List<ConfiguracaoZenrorenFinanceiroServico>();

            // Without the file, an empty list is returned rather than null.
            if (File.Exists(_caminhoNomeArquivoXml))
            {
                var fs = new FileStream(_caminhoNomeArquivoXml, FileMode.Open);

                var serializer = new XmlSerializer(typeof(List<ConfiguracaoZenrorenFinanceiroServico>));
                // DTDs are refused and no resolver is used, so only the file's own content is
                // read.
                var reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                // Deserialize throws InvalidOperationException unless the root is the ArrayOf…
                // element written by CriarArquivoXml.
                lstLogsServidor = (List<ConfiguracaoZenrorenFinanceiroServico>)serializer.Deserialize(reader);
                fs.Close();
            }

            return lstLogsServidor;
        }
    }
}
