/*
 * Returns the local computer's name from Environment.MachineName; any exception is rethrown to the
 * caller.
 */
using System;
using System.Net.NetworkInformation;

namespace QuateTor.UI.Comum.Classes
{
    public class ComputadorInformacao
    {
        public static String ObterNomeComputador()
        {
            try
            {
                return Environment.MachineName.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
