/*
 * Carries a success flag and a message text back to callers.
 */
namespace RalsaLia.Common.ValueObjects
{
    public class RetornoService
    {
        public bool Sucesso { get; set; }

        public string Mensagem { get; set; }
    }
}
