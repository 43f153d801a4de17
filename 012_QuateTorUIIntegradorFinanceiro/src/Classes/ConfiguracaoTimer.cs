/*
 * Holds one timer configuration, an interval, a company id and three flags, which is written to
 * and read from the XML settings file.
 */
namespace QuateTor.UI.IntegradorFinanceiro.Classes
{
    public class ConfiguracaoTimer
    {
        public int Tempo { get; set; }

        public int EmpresaId { get; set; }

        public bool Ativo { get; set; }

        public bool AbrirJanelaAutomaticamente { get; set; }

        public bool Terceiros { get; set; }
    }
}
