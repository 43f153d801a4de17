/*
 * Loads a list of NfceConsultaQrCode entries from the file NfceConsultaQrCode.xml. The constructor
 * fixes the file's full path once. It uses the executing assembly's folder, unless that folder
 * path contains WINDOWS or TEMP, in which case it uses a fixed folder. ObterTodos deserializes the
 * file again on every call and returns an empty list when the file is absent.
 */
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace QuateTor.Infra.Data.Repositories.Nfces
{
    public class NfceConsultaQrCodeRepository : INfceConsultaQrCodeRepository
    {
        XmlDocument doc;
        string _caminhoArquivoXml;
        string _caminhoNomeArquivoXml;
        readonly string nomeArquivoXml = "NfceConsultaQrCode.xml";
        public NfceConsultaQrCodeRepository()
        {
            _caminhoArquivoXml = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The check ignores case through ToUpper and uses > 0, so a match at the very start of
            // the path does not switch to the fixed folder. C:\WINDOWS\... matches at index 3 and
            // does switch.
            if (_caminhoArquivoXml.ToUpper().IndexOf("WINDOWS") > 0 || _caminhoArquivoXml.ToUpper().IndexOf("TEMP") > 0)
                _caminhoArquivoXml = @"c:\inetpub\wwwroot\SAT\bin";

            _caminhoNomeArquivoXml = System.IO.Path.Combine(_caminhoArquivoXml, nomeArquivoXml);
            doc = new XmlDocument();
        }

        public bool ExisteArquivoNfceConsultaQrCode()
        {
            return File.Exists(_caminhoNomeArquivoXml);
        }

        public IEnumerable<NfceConsultaQrCode> ObterTodos()
        {
            return LerArquivoXml();
        }

        #region Outros Métodos

        private IEnumerable<NfceConsultaQrCode> LerArquivoXml()
        {
            var items = new List<NfceConsultaQrCode>();

            if (!File.Exists(_caminhoNomeArquivoXml))
                return items;

            var fs = new FileStream(_caminhoNomeArquivoXml, FileMode.Open);
            // By default, XmlSerializer for List<T> expects the root element
            // ArrayOfNfceConsultaQrCode. The reader settings ignore DTDs and give it no resolver
            // for external resources.
            var ser = new System.Xml.Serialization.XmlSerializer(typeof(List<NfceConsultaQrCode>));
            var reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
            items = (List<NfceConsultaQrCode>)ser.Deserialize(reader);
            fs.Close();

            return items;
        }

        #endregion Outros Métodos
    }
}
