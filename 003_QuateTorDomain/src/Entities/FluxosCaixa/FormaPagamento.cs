/*
 * Payment method with a description, a display flag (Visualizar) and an enum for its value-change
 * type.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class FormaPagamento
    {
        public int FormaPagamentoId { get; set; }
        public string Descricao { get; set; }
        public bool Visualizar { get; set; }
        public EnumFormaPagamentoTipoAlteracaoValor TipoAlteracaoValor { get; set; }
    }
}
