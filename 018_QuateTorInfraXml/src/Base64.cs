using System;
using System.Text;

namespace QuateTor.Infra.Xml
{
    public static class Base64
    {
        /// <summary>
        /// The UTF-8 text that a Base64 string (such as the CF-e XML in a SAT reply) encodes.
        /// </summary>
        public static string Decodificar(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
