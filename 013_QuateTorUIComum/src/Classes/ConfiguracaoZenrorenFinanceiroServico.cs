/*
 * Holds a service address, a port stored as text, and an active flag.
 */
namespace QuateTor.UI.Comum.Classes
{
    public class ConfiguracaoZenrorenFinanceiroServico
    {
        public string ServicoEndereco { get; set; }
        public string ServicoPorta { get; set; }
        public bool Ativo { get; set; }
    }
}
