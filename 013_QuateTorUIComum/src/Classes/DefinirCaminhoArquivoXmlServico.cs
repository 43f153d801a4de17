/*
 * Stores one service configuration (address, port and active flag) in an XML file inside a folder
 * chosen at run time, and reads it back. DefinirCaminhoArquivo must run first, because every other
 * method uses the static path fields it fills. Incluir and Alterar write the file through
 * XmlDocument, while LerArquivoXml reads it with XmlSerializer. The element names written must
 * therefore stay the ones the serializer expects for a List of
 * ConfiguracaoZenrorenFinanceiroServico. All state is static and shared by every caller.
 */
using System;
namespace QuateTor.UI.Comum.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Xml;

    public class DefinirCaminhoArquivoXmlServico
    {
        /// <summary>
        /// Holds the last document loaded or built. Incluir replaces it, and Alterar relies on that
        /// when it falls back to Incluir before its own Save.
        /// </summary>
        static XmlDocument _doc;
        static string _caminhoArquivoXml;
        static string _caminhoNomeArquivoXml;
        static string nomeArquivoXml = "ConfiguracaoZenrorenFinanceiroServico.xml";
        public static void DefinirCaminhoArquivo(string caminhoArquivoXml)
        {
            _caminhoArquivoXml = caminhoArquivoXml;
            // Both path fields stay null until this runs.
            _caminhoNomeArquivoXml = Path.Combine(_caminhoArquivoXml, nomeArquivoXml);
        }

        public static void Incluir(ConfiguracaoZenrorenFinanceiroServico config)
        {
            // CriarArquivoXml deletes any existing file and writes an empty root, so after Incluir
            // the file holds exactly this one configuration.
            CriarArquivoXml();
            _doc = new XmlDocument();
            _doc.Load(_caminhoNomeArquivoXml);
            XmlNode persona = _doc.CreateElement("ConfiguracaoZenrorenFinanceiroServico");
            XmlNode ServicoEndereco = _doc.CreateElement("ServicoEndereco");
            XmlNode ServicoPorta = _doc.CreateElement("ServicoPorta");
            XmlNode Ativo = _doc.CreateElement("Ativo");
            ServicoEndereco.InnerText = config.ServicoEndereco.ToString();
            ServicoPorta.InnerText = config.ServicoPorta.ToString();
            // Lowercased because bool.ToString gives True/False, while XmlSerializer reads
            // booleans only as true/false or 1/0.
            Ativo.InnerText = config.Ativo.ToString().ToLower();
            persona.AppendChild(ServicoEndereco);
            persona.AppendChild(ServicoPorta);
            persona.AppendChild(Ativo);
            // The root name is the one XmlSerializer uses for a List of this type, which
            // LerArquivoXml depends on.
            _doc.SelectSingleNode("/ArrayOfConfiguracaoZenrorenFinanceiroServico").AppendChild(persona);
            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static void Alterar(ConfiguracaoZenrorenFinanceiroServico config)
        {
            _doc = new XmlDocument();
            try
            {
                _doc.Load(_caminhoNomeArquivoXml);
                // Only the first configuration element is edited. If the file, this element or one
                // of its children is missing, Load or the null node throws and the catch rebuilds
                // the file.
                XmlNode pessoa = _doc.SelectSingleNode(@"/ArrayOfConfiguracaoZenrorenFinanceiroServico/ConfiguracaoZenrorenFinanceiroServico");
                pessoa.SelectSingleNode("./ServicoEndereco").InnerText = config.ServicoEndereco.ToString();
                pessoa.SelectSingleNode("./ServicoPorta").InnerText = config.ServicoPorta.ToString();
                pessoa.SelectSingleNode("./Ativo").InnerText = config.Ativo.ToString().ToLower();
            }
            catch (Exception)
            {
                // Incluir recreates the file itself and swaps _doc for its new document, so the
                // Save below writes the rebuilt content rather than the half-edited one.
                CriarArquivoXml();
                Incluir(config);
            }
            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static ConfiguracaoZenrorenFinanceiroServico ObterConfiguracao()
        {
            LerArquivoXml();
            // FirstOrDefault gives null when the file is missing or has no entries.
            var config = LerArquivoXml().FirstOrDefault();
            return config;
        }

        private static void CriarArquivoXml()
        {
            if (!Directory.Exists(_caminhoArquivoXml)) { Directory.CreateDirectory(_caminhoArquivoXml); }
            // An existing file is always removed first, so the check below passes and the root is
            // written from scratch.
            if (File.Exists(_caminhoNomeArquivoXml)) { File.Delete(_caminhoNomeArquivoXml); }

            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                XmlTextWriter TW = new XmlTextWriter(_caminhoNomeArquivoXml, System.Text.Encoding.UTF8);
                TW.Formatting = Formatting.Indented;
                TW.Indentation = 2;
                TW.WriteStartDocument();
                TW.WriteStartElement("ArrayOfConfiguracaoZenrorenFinanceiroServico");
                TW.WriteEndElement();
                TW.WriteEndDocument();
                TW.Flush();
                TW.Close();
            }
        }

        public static bool ExisteArquivoXml()
        {
            return File.Exists(_caminhoNomeArquivoXml);
        }

        public static IEnumerable<ConfiguracaoZenrorenFinanceiroServico> LerArquivoXml()
        {
            List<ConfiguracaoZenrorenFinanceiroServico> pessoa = new List<ConfiguracaoZenrorenFinanceiroServico>();

            if (!File.Exists(_caminhoNomeArquivoXml))
                return pessoa;

            // If the root or element names differ from the serializer's defaults, Deserialize
            // throws InvalidOperationException.
            FileStream xmlFile = new FileStream(_caminhoNomeArquivoXml, FileMode.Open);
            System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(List<ConfiguracaoZenrorenFinanceiroServico>));
            pessoa = (List<ConfiguracaoZenrorenFinanceiroServico>)deserializer.Deserialize(xmlFile);
            xmlFile.Close();
            return pessoa;
        }
    }
}
