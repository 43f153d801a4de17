/*
 * Converts between text and bytes with ASCII encoding. Characters outside 0–127 become '?' when
 * encoded, and bytes above 127 decode as '?'.
 */
using System.Text;

namespace RalsaLia.Common.ValueObjects
{
    public class Conversao
    {
        public static string ArrayByteParaString(byte[] bytes)
        {
            return (new ASCIIEncoding()).GetString(bytes);
        }

        public static byte[] StringParaArrayByte(string texto)
        {
            return (new ASCIIEncoding()).GetBytes(texto); 
        }
    }
}
