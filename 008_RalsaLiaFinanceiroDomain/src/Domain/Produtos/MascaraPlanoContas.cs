/*
 * Stores a MascaraPlanoContas definition as plain properties: a name, NumeroGraus, the Mascara
 * string, TamanhoSubAnalitico and thirteen digit-count slots numbered 1 to 13.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class MascaraPlanoContas
    {
        public int MascaraPlanoContasId { get; set; }
        public string Nome { get; set; }
        public int NumeroGraus { get; set; }
        public string Mascara { get; set; }
        public int TamanhoSubAnalitico { get; set; }
        /// <summary>
        /// The thirteen QuantidadeDigitos slots are separate properties rather than a collection,
        /// and nothing here ties how many apply to NumeroGraus, so code that reads them has to pick
        /// the range itself.
        /// </summary>
        public int QuantidadeDigitos1 { get; set; }
        public int QuantidadeDigitos2 { get; set; }
        public int QuantidadeDigitos3 { get; set; }
        public int QuantidadeDigitos4 { get; set; }
        public int QuantidadeDigitos5 { get; set; }
        public int QuantidadeDigitos6 { get; set; }
        public int QuantidadeDigitos7 { get; set; }
        public int QuantidadeDigitos8 { get; set; }
        public int QuantidadeDigitos9 { get; set; }
        public int QuantidadeDigitos10 { get; set; }
        public int QuantidadeDigitos11 { get; set; }
        public int QuantidadeDigitos12 { get; set; }
        public int QuantidadeDigitos13 { get; set; }
    }
}
