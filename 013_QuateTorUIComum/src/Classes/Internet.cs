/*
 * Asks Windows, through wininet's InternetGetConnectedState, whether a connection is present, and
 * discards the connection flags it returns.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System.Runtime.InteropServices;
    public class Internet
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        public static bool EstaConectadoWeb()
        {
            int desc; 
            return InternetGetConnectedState(out desc, 0);
        }
    }
}
