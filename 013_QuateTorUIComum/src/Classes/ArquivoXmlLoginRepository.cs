/*
 * Keeps one login and company name in an XML file next to the running assembly.
 * ExisteArquivoArquivoXm must run first: it fills the static path fields and creates the shared
 * XmlDocument that Incluir uses. Without that call the path is empty and _doc is null. Incluir
 * rebuilds the file from an empty root and appends a single entry. ObterUltimoLogin reads the file
 * back through XmlSerializer and returns a copy of the first entry, or an empty object when the
 * file is absent.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace QuateTor.UI.Comum.Classes
{
    public class ArquivoXmlLoginRepository
    {
        /// <summary>
        /// File name only; ExisteArquivoArquivoXm joins it with the assembly's directory into
        /// _caminhoNomeArquivoXml.
        /// </summary>
        private static readonly string nomeArquivoXml = "ArquivoXmlLogin.xml";
        private static XmlDocument _doc;
        private static string _caminhoArquivoXml;
        private static string _caminhoNomeArquivoXml = "";

        public static void Incluir(ArquivoXmlLogin arquivoXmlLogin)
        {
            // CriarArquivoXml removes any earlier file, so each call keeps only the login passed
            // here.
            CriarArquivoXml();

            _doc.Load(_caminhoNomeArquivoXml);

            // Element names come from nameof so that they match what XmlSerializer expects when
            // LerArquivoXml reads the file back as List<ArquivoXmlLogin>.
            XmlNode novoLogin = _doc.CreateElement(nameof(ArquivoXmlLogin));
            XmlNode seqElem = _doc.CreateElement(nameof(ArquivoXmlLogin.Login));
            XmlNode seqEmpresaElem = _doc.CreateElement(nameof(ArquivoXmlLogin.EmpresaRazaoSocial));

            seqElem.InnerText = arquivoXmlLogin.Login;
            seqEmpresaElem.InnerText = arquivoXmlLogin.EmpresaRazaoSocial;

            novoLogin.AppendChild(seqElem);
            novoLogin.AppendChild(seqEmpresaElem);

            // The root name must stay equal to the one written in CriarArquivoXml, or
            // SelectSingleNode finds nothing.
            _doc.SelectSingleNode("/ArrayOfArquivoXmlLogin").AppendChild(novoLogin);

            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static ArquivoXmlLogin ObterUltimoLogin()
        {            
            return LerArquivoXml();
        }

        private static void CriarArquivoXml()
        {
            // Deleting first means every write starts from an empty ArrayOfArquivoXmlLogin root.
            if (File.Exists(_caminhoNomeArquivoXml))
                File.Delete(_caminhoNomeArquivoXml);

            if (!Directory.Exists(_caminhoArquivoXml))
                Directory.CreateDirectory(_caminhoArquivoXml);
            
            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                XmlTextWriter writer = new XmlTextWriter(_caminhoNomeArquivoXml, System.Text.Encoding.UTF8);

                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.WriteStartDocument();
                writer.WriteStartElement("ArrayOfArquivoXmlLogin");
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
        }
        
        public static bool ExisteArquivoArquivoXm()
        {
            // Both paths are computed here and stored in static fields that the other methods read
            // later.
            _caminhoArquivoXml = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            _caminhoNomeArquivoXml = Path.Combine(_caminhoArquivoXml, nomeArquivoXml);

            _doc = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities.
            _doc.XmlResolver = null;

            return File.Exists(_caminhoNomeArquivoXml);
        }

        private static ArquivoXmlLogin LerArquivoXml()
        {
            var itens = new List<ArquivoXmlLogin>();
            var itemVazio = new ArquivoXmlLogin();
            // A missing file yields an object whose Login and EmpresaRazaoSocial are both null.
            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                return itemVazio;
            }

            FileStream file = new FileStream(_caminhoNomeArquivoXml, FileMode.Open);
            XmlSerializer serializer = new XmlSerializer(typeof(List<ArquivoXmlLogin>));

            itens = (List<ArquivoXmlLogin>)serializer.Deserialize(file);
            file.Close();

            // Incluir writes a fresh file with one entry each time, so the first entry is the one
            // it last wrote.
            return new ArquivoXmlLogin()
            {
                Login = itens.FirstOrDefault().Login,
                EmpresaRazaoSocial = itens.FirstOrDefault().EmpresaRazaoSocial
            };
        }
    }
}
