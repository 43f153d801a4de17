namespace QuateTor.Domain.Entities.Emails.Destinatarios
{
    public class EmailDestinatarioItem
    {
        public int EmailDestinatarioItemId { get; set; }
        public int EmailDestinatarioId { get; set; }
        public string Email { get; private set; }

        /// <summary>
        /// The address is kept only when its confirmation matches; otherwise it is left empty.
        /// </summary>
        public void DefinirEmail(string email, string confirmacao)
        {
            Email = email == confirmacao ? email : string.Empty;
        }
    }
}
