namespace Zenroren.AtualizadorOnline.Server.Domain
{
    /// <summary>
    /// The answer of a web service operation: whether it succeeded and why.
    /// </summary>
    public class RetornoServico
    {
        public bool Sucesso { get; set; }
        public string Mensagem { get; set; }
    }
}
