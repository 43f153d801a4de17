using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using Zenroren.AtualizadorOnline.Server.Wcf;

namespace Zenroren.AtualizadorOnline.Server
{
    /// <summary>
    /// The update server's host: the ClienteServService web service at the address of its .config,
    /// over the database of FireBirdConnectionString, or of the database file given as argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                var configuracao = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuracao.ConnectionStrings.ConnectionStrings["FireBirdConnectionString"].ConnectionString =
                    string.Format("DataSource=localhost;Database={0};User=SYSDBA;Password=masterkey;Charset=NONE", args[0]);
                configuracao.Save();
                ConfigurationManager.RefreshSection("connectionStrings");
            }
            var host = new ServiceHost(typeof(ClienteServService));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
                Console.WriteLine("ClienteServService em " + endpoint.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
