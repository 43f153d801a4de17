/*
 * Outcome of one EmailEnviar.Enviar call: a success flag and a message text.
 */
namespace QuateTor.Domain.ValueObjects.Emails
{
    public class RetornoEmailEnviado
    {
        public bool EnviadoComSucesso { get;set; }
        public string Mensagens { get; set; }
    }
}
