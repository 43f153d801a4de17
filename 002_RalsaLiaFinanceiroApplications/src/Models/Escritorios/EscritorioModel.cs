namespace RalsaLia.Financeiro.Applications.Models.Escritorios
{
    /// <summary>
    /// Office record that links to ZenrorenId and ClienteZenrorenId.
    /// </summary>
    public class EscritorioModel
    {
        public int EscritorioId { get; set; }

        public string Nome { get; set; }

        public int ZenrorenId { get; set; }

        public int ClienteZenrorenId { get; set; }
    }
}
