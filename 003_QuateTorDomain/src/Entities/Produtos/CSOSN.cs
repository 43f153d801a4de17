/*
 * Holds a code with its description and active flag; IsValid always returns true, and ToString
 * yields "CsosnId - Descricao", for example "101 - Texto".
 */
namespace QuateTor.Domain.Entities.Produtos
{
    public class Csosn
    {
        public string CsosnId { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }

        public bool IsValid()
        {
            return true;
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", CsosnId, Descricao);
        }
    }
}
