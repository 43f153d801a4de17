/*
 * Fills the placeholders in a configuration's subject and body with the reference month and year
 * and with the company's data. It changes the passed object in place and returns that same object.
 */
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class EmailMontaAssuntoTexto
    {
        public static EmailConfiguracao ObterConfiguracao(EmailConfiguracao emailConfiguracao, int mes, int ano, int quantidadeXmls, Empresa empresa)
        {
            // The month gets no leading zero: mes 3 gives "3/" followed by the year.
            emailConfiguracao.Assunto = emailConfiguracao.Assunto.Replace("{{REFERENCIA}}", string.Format("{0}/{1}", mes, ano));
            emailConfiguracao.Assunto = emailConfiguracao.Assunto.Replace("{{RAZAO_SOCIAL}}", empresa.RazaoSocial);

            // The body is replaced as a whole: it is copied out, substituted, then cleared and
            // appended back into the same Texto.
            var texto = emailConfiguracao.Texto.ToString();
            texto = texto.Replace("{{QUANTIDADE_XML}}",quantidadeXmls.ToString());
            texto = texto.Replace("{{RAZAO_SOCIAL}}", empresa.RazaoSocial);
            texto = texto.Replace("{{CNPJ}}", TextoFormatacao.CpfCnpjFormatacao(empresa.Cnpj));
            texto = texto.Replace("{{INSCRICAO_ESTADUAL}}", TextoFormatacao.CpfCnpjFormatacao(empresa.Cnpj));
            texto = texto.Replace("{{TELEFONE}}", empresa.Telefone);
            // The address reads "Logradouro, Numero - Bairro - Municipio / Uf".
            texto = texto.Replace("{{ENDERECO}}", string.Format("{0}, {1} - {2} - {3} / {4}", empresa.Endereco.Logradouro, empresa.Endereco.Numero, empresa.Endereco.Bairro, empresa.Endereco.Municipio, empresa.Endereco.Uf));

            emailConfiguracao.Texto.Clear();
            emailConfiguracao.Texto.Append(texto);

            return emailConfiguracao;
        }
    }
}
