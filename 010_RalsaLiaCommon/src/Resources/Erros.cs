/*
 * Messages as const, copied into callers when they compile.
 */
namespace RalsaLia.Common.Resources
{
    public static class Erros
    {
        public const string InvalidUserPassword = "Usuário ou senha inválidos.";
    }
}
