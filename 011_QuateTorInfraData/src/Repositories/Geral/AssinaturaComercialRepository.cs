/*
 * Sends a commercial subscription as JSON to a remote HTTP service and reads one back by two
 * identifiers. Each operation exists twice: one pair targets the address in uri and the other the
 * address in uriInterno, and the two pairs are otherwise the same line for line. Every call builds
 * and disposes its own HttpClient, so no connection state is shared between calls. A non-success
 * status always surfaces as a plain Exception, and nothing is retried.
 */
using System.Threading.Tasks;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class AssinaturaComercialRepository : IAssinaturaComercialRepository
    {
        /// <summary>
        /// Base address for the two methods without the Interno suffix. It already ends with a
        /// slash, and the lookups still add their own separator after it.
        /// </summary>
        string uri = "http://203.0.113.10:5000/ZenrorenApi/api/assinaturas/";
        string uriInterno = "http://server/ZenrorenApi/api/assinaturas/";

        public async Task<string> SolicitarAssinaturaAsync(AssinaturaComercial assinaturaComercial)
        {
            using (var client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(assinaturaComercial), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(uri, content);
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.ToString());

                // The text returned describes the request that was sent, not the server's reply.
                // Any non-success status becomes a generic exception whose message is the response description.
                return response.RequestMessage.ToString();
            }
        }

        public async Task<AssinaturaComercial> ObterPorCnpjsAsync(string zenrorenCnpj, string clienteCnpj)
        {
            using (var client = new HttpClient())
            {
                // The two identifiers are appended as path segments in argument order,
                // zenrorenCnpj first and then clienteCnpj, and they are not URL-encoded.
                var response = await client.GetAsync(string.Format("{0}/{1}/{2}", uri, zenrorenCnpj, clienteCnpj));
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    // The body is mapped straight onto AssinaturaComercial. Properties that are
                    // missing from the JSON keep their default values.
                    return JsonConvert.DeserializeObject<AssinaturaComercial>(json);
                }
                // Reached for every non-success status, so a lookup with no match and a server
                // failure both end in the same generic exception.
                throw new Exception(response.ToString());
            }
        }

        public async Task<string> SolicitarAssinaturaInternoAsync(AssinaturaComercial assinaturaComercial)
        {
            using (var client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(assinaturaComercial), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(uriInterno, content);
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.ToString());

                // As in the non-internal variant, the text returned describes the request that was
                // sent, not the reply body.
                return response.RequestMessage.ToString();
            }
        }

        public async Task<AssinaturaComercial> ObterPorCnpjsInternoAsync(string zenrorenCnpj, string clienteCnpj)
        {
            using (var client = new HttpClient())
            {
                // Same lookup as ObterPorCnpjsAsync, but against the internal base address.
                var response = await client.GetAsync(string.Format("{0}/{1}/{2}", uriInterno, zenrorenCnpj, clienteCnpj));
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<AssinaturaComercial>(json);
                }
                throw new Exception(response.ToString());
            }
        }
    }
}
