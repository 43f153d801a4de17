/*
 * Municipality record whose ToString yields "Nome / UF - CodigoIBGE", with UF printed by its enum
 * name.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Enderecos
{
    public class Municipio
    {
        public string CodigoIBGE { get; set; }
        public string Nome { get; set; }
        public EnumEstadoSiglaUf UF { get; set; }

        public override string ToString()
        {
            return $"{Nome} / {UF} - {CodigoIBGE}";
        }
    }
}
