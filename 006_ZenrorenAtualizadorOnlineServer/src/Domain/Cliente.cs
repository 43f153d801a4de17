/*
 * A client company together with the systems linked to it.
 */
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public class Cliente
    {
        /// <summary>
        /// Sistemas starts as an empty list so the repository can Add linked systems without a null
        /// check.
        /// </summary>
        public Cliente()
        {
            Sistemas = new List<ClienteSistema>();
        }

        public int ClienteId { get; set; }
        public System.DateTime DataHoraCadastro { get; set; }
        public string RazaoSocial { get; set; }
        public string Cnpj { get; set; }
        public string Email { get; set; }
        public ICollection<ClienteSistema> Sistemas { get; set; }
        public bool Ativo { get; set; }
    }
}
