/*
 * PDV version string; VersaoNumerica strips the dots and parses the rest, e.g. "2.0.5" gives 205.
 */
namespace QuateTor.Domain.Entities.Geral.BancoDados
{
    public class VersaoPdv
    {
        public string Versao { get; set; }
        public long VersaoNumerica
        {
            get
            {
                return long.Parse(Versao.Replace(".", ""));
            }
        }
    }
}
