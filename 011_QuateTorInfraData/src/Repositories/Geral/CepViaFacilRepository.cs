/*
 * Looks up a postal code on the public ViaCEP web service and maps its JSON reply to a CepViaFacil
 * object.
 */
using Newtonsoft.Json;
using QuateTor.Infra.Data.ValueObjects;
using QuateTor.Infra.Xml;
using System.Net;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class CepViaFacilRepository
    {
        public static CepViaFacil ObterPorCep(string cep)
        {  
            WebClient cliente = new WebClient();

            // The cep text goes into the URL path as given, with no checking or formatting.
            string endereco = cliente.DownloadString(string.Format("http://viacep.com.br/ws/{0}/json/", cep));
             
            endereco = UTF8.ConverterToUTF8Net(endereco);

            // Newtonsoft matches JSON property names to CepViaFacil members without regard to
            // letter case.
            CepViaFacil cepViaFacil = JsonConvert.DeserializeObject<CepViaFacil>(endereco);
             
            return cepViaFacil;
        }
    }
}
