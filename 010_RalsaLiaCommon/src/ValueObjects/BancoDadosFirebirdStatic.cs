/*
 * Keeps one process-wide BancoDadosFirebird reference that any caller can set and read. It stays
 * null until DefinirBancoDadosFirebird runs, and each later call replaces it.
 */
namespace RalsaLia.Common.ValueObjects
{
    public static class BancoDadosFirebirdStatic
    {
        private static BancoDadosFirebird _bd = null;

        public static void DefinirBancoDadosFirebird(BancoDadosFirebird bd)
        {
            _bd = bd;
        }

        public static BancoDadosFirebird ObterBancoDadosFirebird()
        {
            return _bd;
        }
    }
}
