namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoPis
    {
        /// <summary>
        /// The PIS CST is kept separately for outgoing and incoming operations.
        /// </summary>
        public string CstSaida { get; set; }
        public string CstEntrada { get; set; }
        public decimal Aliquota { get; set; }

        /// <summary>
        /// Identifica se o pis deve ser tratado como cumulativo ou não-cumulativo
        /// </summary>
        public bool ConsideraCumulativo { get; set; }
    }
}
