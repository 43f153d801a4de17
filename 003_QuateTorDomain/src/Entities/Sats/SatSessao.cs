/*
 * Holds a single integer session number.
 */
namespace QuateTor.Domain.Entities.Sats
{
    public class SatSessao
    {
        public int Sessao { get; set; }
    }
}
