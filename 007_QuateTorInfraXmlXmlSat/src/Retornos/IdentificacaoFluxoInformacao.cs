/*
 * Holds four text properties, CodigoRetorno, Fluxo, Mensagem and Observacao, with plain get/set
 * and no checks; each stays null until assigned.
 */
namespace QuateTor.Infra.Xml.XmlSat.Retornos
{
    public class IdentificacaoFluxoInformacao
    {
        public string CodigoRetorno
        {
            get;
            set;
        }

        public string Fluxo
        {
            get;
            set;
        }

        public string Mensagem
        {
            get;
            set;
        }

        public string Observacao
        {
            get;
            set;
        }
    }
}
