/*
 * Device brand with id, description and active flag.
 */
namespace QuateTor.Domain.Entities.Sats
{
    public class SatMarca
    {
        public int SatMarcaId { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
    }
}
