/*
 * Stores an e-mail recipient with name, phone, active flag and a list of address items.
 */
using System.Collections.Generic;

namespace QuateTor.Domain.Entities.Emails.Destinatarios
{
    public class EmailDestinatario
    {
        public EmailDestinatario()
        {
            // The list starts empty, so items can be added without a null check.
            Emails = new List<EmailDestinatarioItem>();
        }

        public int DestinatarioId { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public bool Ativo { get; set; }
        public List<EmailDestinatarioItem> Emails { get; set; }
    }
}
