/*
 * Pairs a numeric printer status code with its display message.
 */
namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class StatusMensagem
    {
        public int Codigo { get; set; }
        public string Mensagem { get; set; }
    }
}
