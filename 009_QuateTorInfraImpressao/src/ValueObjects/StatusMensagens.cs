/*
 * Keeps a static table of five printer status codes and their messages. PreencherMensagens must
 * run first; before that, the lookup reads a null list and FirstOrDefault throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class StatusMensagens
    {
        private static List<StatusMensagem> _mensagens;

        public static void PreencherMensagens()
        {
            _mensagens = new List<StatusMensagem>
                            {
                                new StatusMensagem {Codigo = 1, Mensagem = "Erro de comunicação"},
                                new StatusMensagem {Codigo = 2, Mensagem = "Impressora online"},
                                new StatusMensagem {Codigo = 3, Mensagem = "Tampa aberta"},
                                new StatusMensagem {Codigo = 4, Mensagem = "Impressora pouco papel"},
                                new StatusMensagem {Codigo = 5, Mensagem = "Impressora sem papel"}
                            };
        }

        /// <summary>
        /// An instance method over the static table, so every instance sees the same messages.
        /// </summary>
        public StatusMensagem ObterMensagemPorCodigo(int codigo)
        {
            // Returns null for any code other than 1 to 5.
            return _mensagens.FirstOrDefault(x => x.Codigo == codigo);
        }
    }
}
