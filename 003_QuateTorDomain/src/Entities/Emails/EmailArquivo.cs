/*
 * Describes an e-mail attachment: the file's name and path, the number of XMLs inside, and a text
 * builder for the attachments.
 */
using System.Text;

namespace QuateTor.Domain.Entities.Emails
{
    public class EmailArquivo
    {
        public EmailArquivo()
        {
            // The builder starts empty, so text can be appended right after creation.
            Anexos = new StringBuilder();
        }

        public string NomeArquivo { get; set; }
        public string CaminhoArquivo { get; set; }
        public StringBuilder Anexos { get; set; }
        public int QuantidadeDeXmlNoAnexo { get; set; }
    }
}
