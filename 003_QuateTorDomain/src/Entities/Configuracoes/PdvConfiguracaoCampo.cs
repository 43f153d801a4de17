/*
 * Defines a PDV setting field: its id, its description, and whether its value is text, numeric or
 * date.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Configuracoes
{
    public class PdvConfiguracaoCampo
    {
        public int PdvConfiguracaoCampoId { get; set; }
        public string Descricao { get; set; }
        public EnumPdvConfiguracaoTipoCampo TipoCampo { get; set; }
    }
}
