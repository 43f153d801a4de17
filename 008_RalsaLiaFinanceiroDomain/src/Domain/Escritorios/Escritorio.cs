namespace RalsaLia.Financeiro.Domain.Domain.Escritorios
{
    /// <summary>
    /// An accounting office record linked by the Zenroren identifiers.
    /// </summary>
    public class Escritorio
    {
        #region Propriedades

        public int EscritorioId { get; set; }
        public string Nome { get; set; }
        public int ZenrorenId { get; set; }
        public int ClienteZenrorenId { get; set; }

        #endregion
    }
}
