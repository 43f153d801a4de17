/*
 * Database version step: an id, an integer version, and a script builder the constructor creates
 * empty.
 */
using System.Text;

namespace QuateTor.Domain.Entities.Geral.BancoDados
{
    public class VersaoBD
    {
        public VersaoBD()
        {
            Script = new StringBuilder();
        }

        public string VersaoBDId { get; set; }
        public int Versao { get; set; }
        public StringBuilder Script { get; set; }
    }
}
