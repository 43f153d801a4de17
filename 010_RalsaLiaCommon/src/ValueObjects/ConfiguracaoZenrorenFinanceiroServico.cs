/*
 * Holds a service address, a port kept as text and an on/off flag.
 */
namespace RalsaLia.Common.ValueObjects
{
    public class ConfiguracaoZenrorenFinanceiroServico
    {
        public string ServicoEndereco { get; set; }
        public string ServicoPorta { get; set; }
        public bool Ativo { get; set; }
    }
}
