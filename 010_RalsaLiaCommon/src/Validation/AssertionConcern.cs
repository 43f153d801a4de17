/*
 * Guard helper: a null argument throws InvalidOperationException with the caller's message;
 * anything else returns without effect.
 */
using System;

namespace RalsaLia.Common.Validation
{
    public static class AssertionConcern
    {
        public static void AssertArgumentNotNull(object objeto, string mensagem)
        {
            if (objeto == null)
                throw new InvalidOperationException(mensagem);
        }
    }
}
