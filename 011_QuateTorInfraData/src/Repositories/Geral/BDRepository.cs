/*
 * Keeps database connection settings in an XML file named ConexaoBancoDados.xml beside the running
 * assembly, with one BD element per entry under an ArrayOfBD root. Writes go through a shared
 * XmlDocument that is reloaded from disk on each call, edited and saved back. Reads deserialize
 * the file with XmlSerializer into BD objects. Passwords are encrypted with Cripitrografia before
 * they reach the file and decrypted after every read, so callers see plain values. Incluir creates
 * the file when it is missing, and Alterar falls back to Incluir when no entry for the type
 * exists.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Criptografia;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class BDRepository : IBDRepository
    {
        /// <summary>
        /// Shared by the write methods; each one reloads it from disk first, so it carries no data
        /// from one call to the next.
        /// </summary>
        private XmlDocument doc;
        private string _caminhoArquivoXml;
        private string _caminhoNomeArquivoXml;
        private readonly string nomeArquivoXml = "ConexaoBancoDados.xml";

        public BDRepository()
        { 
            // Starts from the folder that contains the executing assembly.
            _caminhoArquivoXml = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); 

            // When that path contains WINDOWS or TEMP in any letter case, a fixed folder is used
            // instead; IndexOf must be above zero, so a match at the very first character does not
            // count.
            if (_caminhoArquivoXml.ToUpper().IndexOf("WINDOWS") > 0 || _caminhoArquivoXml.ToUpper().IndexOf("TEMP") > 0)
                _caminhoArquivoXml = "c:\\inetpub\\wwwroot\\SAT\\bin";

            _caminhoNomeArquivoXml = Path.Combine(_caminhoArquivoXml, nomeArquivoXml);

            doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
        }

        public void Incluir(BD bd)
        {
            // Makes sure the file and its empty ArrayOfBD root exist, so the Load and the root
            // lookup below succeed on first use.
            CriarArquivoXml();

            doc.Load(_caminhoNomeArquivoXml);

            XmlNode bds = doc.CreateElement("BD");

            XmlNode tipoBD = doc.CreateElement("TipoBD");
            XmlNode dataSource = doc.CreateElement("DataSource");
            XmlNode userID = doc.CreateElement("UserID");
            XmlNode password = doc.CreateElement("Password");
            XmlNode dataBase = doc.CreateElement("DataBase");
            XmlNode remoto = doc.CreateElement("Remoto");
            XmlNode porta = doc.CreateElement("Porta");

            // The enum name is stored, which is the form XmlSerializer reads back into TipoBD in
            // LerArquivoXml.
            tipoBD.InnerText = bd.TipoBD.ToString();
            dataSource.InnerText = bd.DataSource;
            userID.InnerText = bd.UserID;
            password.InnerText =  Cripitrografia.Criptografar(bd.Password);
            dataBase.InnerText = bd.DataBase;
            // Lower case is needed because XmlSerializer reads booleans as xs:boolean, which
            // accepts "true" but not the "True" that bool.ToString produces.
            remoto.InnerText = bd.Remoto.ToString().ToLower();
            porta.InnerText = bd.Porta.ToString();

            bds.AppendChild(tipoBD);
            bds.AppendChild(dataSource);
            bds.AppendChild(userID);
            bds.AppendChild(password);
            bds.AppendChild(dataBase);
            bds.AppendChild(remoto); 
            bds.AppendChild(porta); 

            // Appends after any existing entries without checking for one of the same TipoBD, so
            // two calls for one type leave two elements and ObterPorSistema returns the first.
            doc.SelectSingleNode("/ArrayOfBD").AppendChild(bds);

            doc.Save(_caminhoNomeArquivoXml);
        }

        public void Alterar(BD bd)
        {
            // The file must already exist here, since this load runs before any creation step.
            doc.Load(_caminhoNomeArquivoXml);

            // Finds the entry whose TipoBD child holds the enum name, the same text Incluir
            // writes.
            XmlNode node = doc.SelectSingleNode(string.Format("/ArrayOfBD/BD[TipoBD='{0}']", bd.TipoBD.ToString()));

            if (node == null)
            {
                // Incluir reloads the file itself and appends a new entry.
                Incluir(bd);
                return;
            }

            node.SelectSingleNode("./DataSource").InnerText = bd.DataSource;
            node.SelectSingleNode("./UserID").InnerText = bd.UserID;
            node.SelectSingleNode("./Password").InnerText = Cripitrografia.Criptografar(bd.Password);
            node.SelectSingleNode("./DataBase").InnerText = bd.DataBase;
            node.SelectSingleNode("./Remoto").InnerText = bd.Remoto.ToString().ToLower();

            // For entries written without a Porta element, SelectSingleNode returns null and the
            // assignment throws; the catch then appends the element with the port value.
            try { node.SelectSingleNode("./Porta").InnerText = bd.Porta.ToString(); }
            catch { node = IncluirTagNova("Porta", bd.Porta.ToString(), node); }

            doc.Save(_caminhoNomeArquivoXml);
        }

        /// <summary>
        /// Appends a child element named nomeTag holding valor to no and returns that same node;
        /// the second assignment targets the first child with that name, which is the new one only
        /// when none existed before.
        /// </summary>
        private XmlNode IncluirTagNova(string nomeTag, string valor, XmlNode no)
        {
            XmlNode porta = doc.CreateElement(nomeTag);
            porta.InnerText = valor;
            no.AppendChild(porta); 
            no.SelectSingleNode(string.Format("./{0}", nomeTag)).InnerText = valor;

            return no;
        }

        public BD ObterPorSistema(EnumTipoBD tipoBD)
        {
            // Compares enum names in upper case and returns the first match, or null when the file
            // is missing or holds no entry for that type.
            return ObterTodos().FirstOrDefault(x => x.TipoBD.ToString().ToUpper() == tipoBD.ToString().ToUpper());
        }

        public IEnumerable<BD> ObterTodos()
        {
            return LerArquivoXml();
        }

        private void CriarArquivoXml()
        {
            if (!Directory.Exists(_caminhoArquivoXml))
                Directory.CreateDirectory(_caminhoArquivoXml);

            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                XmlTextWriter xtWriter = new XmlTextWriter(_caminhoNomeArquivoXml, Encoding.UTF8);
                xtWriter.Formatting = Formatting.Indented;
                xtWriter.Indentation = 2;

                xtWriter.WriteStartDocument();

                xtWriter.WriteStartElement("ArrayOfBD");

                xtWriter.WriteEndElement();

                xtWriter.WriteEndDocument();

                xtWriter.Flush();

                //*** fecha o xml ***
                xtWriter.Close();
            }
        }

        public bool ExisteArquivoBD()
        {
            return File.Exists(_caminhoNomeArquivoXml);
        }

        /// <summary>
        /// Returns an empty list when the file does not exist; otherwise the whole file is read on
        /// every call, so changes saved by Incluir or Alterar are seen at once.
        /// </summary>
        public IEnumerable<BD> LerArquivoXml()
        {
            var bancos = new List<BD>();

            if (!File.Exists(_caminhoNomeArquivoXml))
                return bancos;

            FileStream fs = new FileStream(_caminhoNomeArquivoXml, FileMode.Open);

            // A List<BD> serializer expects an ArrayOfBD root with BD child elements, the layout
            // CriarArquivoXml and Incluir write.
            XmlSerializer xs = new XmlSerializer(typeof(List<BD>));

            bancos = (List<BD>)xs.Deserialize(fs);

            fs.Close();

            if (bancos.Count() > 0)
                return ObterTodosBdComPasswordDecriptografado(bancos);

            return bancos;
        }

        /// <summary>
        /// Decrypts each Password in place on the deserialized objects and returns the same
        /// sequence.
        /// </summary>
        private IEnumerable<BD> ObterTodosBdComPasswordDecriptografado(IEnumerable<BD> DBs)
        {
            foreach (BD item in DBs)
            {
                item.Password = Cripitrografia.Descriptografar(item.Password);
            }

            return DBs;
        }
    }
}
