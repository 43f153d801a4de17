/*
 * Database connection settings: type, data source, database name, credentials, remote flag and
 * port. The constructor presets the user name, password and port, and callers may overwrite them.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Geral.BancoDados
{
    public class BD
    {
        public BD()
        {
            UserID = "SYSDBA";
            Password = "masterkey";
            Porta = 3050;
        }

        public EnumTipoBD TipoBD { get; set; }
        public string DataSource { get; set; }
        public string DataBase { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool Remoto { get; set; }
        public int Porta { get; set; }
    }
}
