/*
 * Holds one packaging unit record with no behaviour: its id, UnidadeMedida, Descricao, a decimal
 * Fator and the two flags Metro2 and MetroLinear.
 */
using RalsaLia.Financeiro.Domain.Domain.Common;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class Embalagem
    {
        public int EmbalagemId { get; set; }

        public string UnidadeMedida { get; set; }
        public string Descricao { get; set; }
        public decimal Fator { get; set; }
        public bool Metro2 { get; set; }
        public bool MetroLinear { get; set; }
    }
}
