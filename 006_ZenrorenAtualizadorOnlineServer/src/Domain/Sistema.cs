/*
 * A registered system that updates are published for.
 */
using System;

namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public class Sistema
    {
        public int SistemaId { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
    }
}
