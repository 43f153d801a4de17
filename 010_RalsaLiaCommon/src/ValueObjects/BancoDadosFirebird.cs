/*
 * Plain Firebird connection settings; when unset, Porta is 0, Remoto false and the strings null.
 */
namespace RalsaLia.Common.ValueObjects
{
    public class BancoDadosFirebird
    {
        public string DataSource { get; set; }
        public string DataBase { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool Remoto { get; set; }
        public int Porta { get; set; }
    }
}
