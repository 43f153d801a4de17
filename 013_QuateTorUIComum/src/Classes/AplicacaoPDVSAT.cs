/*
 * Exposes a fixed application name through a read-only static property.
 */
namespace QuateTor.UI.Comum.Classes
{
    public static class AplicacaoPDVSAT
    {
        public static string Nome => "..SAT..";
    }
}
