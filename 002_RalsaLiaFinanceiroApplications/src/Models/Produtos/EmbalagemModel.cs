/*
 * Settable fields for an Embalagem: its id, UnidadeMedida, Descricao, a decimal Fator and two
 * independent flags, Metro2 and MetroLinear.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class EmbalagemModel
    {
        public int EmbalagemId { get; set; }

        public string UnidadeMedida { get; set; }

        public string Descricao { get; set; }

        public decimal Fator { get; set; }

        public bool Metro2 { get; set; }

        public bool MetroLinear { get; set; }
    }
}
