/*
 * Plain data record pairing an integer id with description, NcmSh and Codigo strings.
 */
namespace QuateTor.Domain.Entities.Produtos
{
    public class Cest
    {
        public int CestId { get; set; }
        public string Descricao { get; set; }
        public string NcmSh { get; set; }
        public string Codigo { get; set; }
    }
}
