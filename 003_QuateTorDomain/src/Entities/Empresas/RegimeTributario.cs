/*
 * Pairs a tax regime with its description. The id is the enum value itself.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Empresas
{
    public class RegimeTributario
    {
        public EnumRegimeTributario RegimeTributarioId { get; set; }
        public string Descricao { get; set; }
    }
}
