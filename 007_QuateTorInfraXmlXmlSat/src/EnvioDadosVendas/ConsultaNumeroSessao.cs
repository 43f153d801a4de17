/*
 * Data holder for a session reply. Every field is a raw string except ChaveConsulta, and nothing
 * in this class fills them.
 */
using System.Xml;
using QuateTor.Domain.Enums;
using System.Xml.XPath;

namespace QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas
{
    public class ConsultaNumeroSessao
    {
        public ConsultaNumeroSessao()
        {
            // ChaveConsulta is created up front so callers can set its members without a null
            // check; every string property starts as null.
            ChaveConsulta = new ChaveCFe();
        }

        public string NumeroSessao { get; set; }

        public string Eeeee { get; set; }

        public string Ccccc { get; set; }

        public string Mensagem { get; set; }

        public string Cod { get; set; }

        public string MensagemSefaz { get; set; }

        public string ArquivoCFeBase64 { get; set; }

        public string ArquivoCFeBase64Dec { get; set; }

        public string TimeStamp { get; set; }

        public ChaveCFe ChaveConsulta { get; set; }

        public string ValorTotalCFe { get; set; }

        public string CpfCnpjValue { get; set; }

        public string AssinaturaQrCode { get; set; }
    }
}
