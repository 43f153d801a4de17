/*
 * Stores ConfiguracaoTimer records in a TimerConfig.xml file under a folder chosen at runtime,
 * keeping all state in static fields. DefinirCaminhoArquivo must be called first, because every
 * other method uses the path it builds. Incluir recreates the file empty and appends a single
 * record. Alterar edits the first record in place and falls back to Incluir when loading or
 * editing fails. LerArquivoXml deserializes the whole file as a list, and ObterConfiguracao takes
 * the first entry of that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QuateTor.UI.IntegradorFinanceiro.Classes
{
    public class DefinirCaminhoArquivoXml   
    {
        static string nomeArquivoXml = @"TimerConfig.xml";
        /// <summary>
        /// Incluir and Alterar each replace this shared document with a fresh instance before they
        /// use it.
        /// </summary>
        static XmlDocument _doc;

        static string _caminhoArquivoXml;
        static string _caminhoNomeArquivoXml;

        public static void DefinirCaminhoArquivo(string caminhoArquivoXml) 
        {
            _caminhoArquivoXml = caminhoArquivoXml;
            // For example, the folder Config gives Config\TimerConfig.xml.
            _caminhoNomeArquivoXml = (Path.Combine(_caminhoArquivoXml, nomeArquivoXml));
        
        }


        public static void Incluir(ConfiguracaoTimer config)
        {
            // CriarArquivoXml deletes any existing file, so the document loaded next is an empty
            // root and the file ends up holding only this record.
            CriarArquivoXml();

            _doc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            _doc.XmlResolver = null;
            _doc.Load(_caminhoNomeArquivoXml);

            XmlNode nodeFilho = _doc.CreateElement("ConfiguracaoTimer");

            XmlNode Tempo = _doc.CreateElement("Tempo");
            XmlNode EmpresaId = _doc.CreateElement("EmpresaId");
            XmlNode Ativo = _doc.CreateElement("Ativo");
            XmlNode AbrirJanelaAutomaticamente = _doc.CreateElement("AbrirJanelaAutomaticamente");
            XmlNode Terceiros = _doc.CreateElement("Terceiros");

            Tempo.InnerText = config.Tempo.ToString();
            EmpresaId.InnerText = config.EmpresaId.ToString();
            // Booleans are lowercased because XmlSerializer in LerArquivoXml accepts true and
            // false but rejects True and False.
            Ativo.InnerText = config.Ativo.ToString().ToLower();
            AbrirJanelaAutomaticamente.InnerText = config.AbrirJanelaAutomaticamente.ToString().ToLower();
            Terceiros.InnerText = config.Terceiros.ToString().ToLower();


            nodeFilho.AppendChild(Tempo);
            nodeFilho.AppendChild(EmpresaId);
            nodeFilho.AppendChild(Ativo);
            nodeFilho.AppendChild(AbrirJanelaAutomaticamente);
            nodeFilho.AppendChild(Terceiros);
                   
            // ArrayOfConfiguracaoTimer is the root name XmlSerializer uses for
            // List<ConfiguracaoTimer>, which is what lets LerArquivoXml read this file back.
            _doc.SelectSingleNode("/ArrayOfConfiguracaoTimer").AppendChild(nodeFilho);
            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static void Alterar(ConfiguracaoTimer config)
        {
            _doc = new XmlDocument();
            _doc.XmlResolver = null;
                        
            // Any failure in this block sends execution to the catch, which rebuilds the file
            // through Incluir. Failures include a missing file, a file with no record, or a
            // missing child element that makes SelectSingleNode return null.
            try
            {
                _doc.Load(_caminhoNomeArquivoXml);

                // Only the first ConfiguracaoTimer element is updated.
                XmlNode node = _doc.SelectSingleNode("/ArrayOfConfiguracaoTimer/ConfiguracaoTimer");

                node.SelectSingleNode("./Tempo").InnerText = config.Tempo.ToString();
                node.SelectSingleNode("./EmpresaId").InnerText = config.EmpresaId.ToString();
                node.SelectSingleNode("./Ativo").InnerText = config.Ativo.ToString().ToLower(); ;
                node.SelectSingleNode("./AbrirJanelaAutomaticamente").InnerText = config.AbrirJanelaAutomaticamente.ToString().ToLower(); ;

                
            }
            catch (Exception)
            {
                CriarArquivoXml();
                Incluir(config);
            }           
                          
            // On the fallback path, Incluir has already replaced _doc and saved it, so this writes
            // the same content a second time.
            _doc.Save(_caminhoNomeArquivoXml);
        }

        public static ConfiguracaoTimer ObterConfiguracao()
        {
            LerArquivoXml();
            // Returns null when the file is missing or holds no records.
            return LerArquivoXml().FirstOrDefault();
        }

        private static void CriarArquivoXml()
        {
            // The folder is created first so that the writer below can open the file.
            if (!Directory.Exists(_caminhoArquivoXml))
            {
                Directory.CreateDirectory(_caminhoArquivoXml);
            }

           
            // Deleting first means the file is always recreated empty, which discards any earlier
            // records.
            if (File.Exists(_caminhoNomeArquivoXml))
            {
                File.Delete(_caminhoNomeArquivoXml);
            }


            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                
                // Writes only an XML declaration and an empty ArrayOfConfiguracaoTimer root, in
                // UTF-8.
                XmlTextWriter tw = new XmlTextWriter(_caminhoNomeArquivoXml, Encoding.UTF8);
                //pretty formatting:
                tw.Formatting = Formatting.Indented;
                //indent by 2 spaces:
                tw.Indentation = 2;
                tw.WriteStartDocument();
                tw.WriteStartElement("ArrayOfConfiguracaoTimer");
                tw.WriteEndElement();
                tw.WriteEndDocument();
                tw.Flush();
                tw.Close();

            };
        }

        public static bool ExisteArquivoXml()
        { 
            return File.Exists(_caminhoNomeArquivoXml);
        
        }

        public static IEnumerable<ConfiguracaoTimer> LerArquivoXml()
        {
            List<ConfiguracaoTimer> lstConfig = new List<ConfiguracaoTimer>();
           
            // A missing file yields an empty list rather than an error.
            if (!File.Exists(_caminhoNomeArquivoXml))
            {
                
                return lstConfig;
            }
          

                using (FileStream objfilestream = new FileStream(_caminhoNomeArquivoXml, FileMode.Open))
                {
                XmlSerializer objstreamreader = new XmlSerializer(typeof(List<ConfiguracaoTimer>));
                // DTDs are prohibited and external resolution is off, so a file containing a DTD
                // makes Deserialize throw.
                using (XmlReader leitor = XmlReader.Create(objfilestream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                lstConfig = ((List<ConfiguracaoTimer>)(objstreamreader.Deserialize(leitor)));
                }
                objfilestream.Close();
                }

                return lstConfig;
           
        }
    }
}
