/*
 * Error message text stored by id and classified by an error-type enum.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Geral.MensagensErro
{
    public class MensagemErro
    {
        public int MensagemErroId { get; set; }
        public EnumMensagemErroTipo Tipo { get; set; }
        public string Descricao { get; set; }
    }
}
