/*
 * Parses the pipe-separated reply of the sale and session-query calls into a DadosVenda. Ler walks
 * the text once, buffering characters until each '|'. It then stores the buffer in the field for
 * that pipe's position and clears it.
 */
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas
{
    public class LeDadosDaVenda
    {
        public static DadosVenda Ler(string textoBase64)
        {
            var retorno = new StringBuilder();

            var dadosVenda = new DadosVenda();
            var contador = 0;
            // Positions 1 to 12 map to the DadosVenda fields in order. Mensagem and MensagemSefaz
            // pass through UTF8.ConverterToUTF8Net, and field 7 is kept both raw and as
            // Base64.Decodificar's result. For "s|e|c|m|d|f|B|t|K|v|doc|q", with 11 pipes, K goes
            // to ChaveConsulta.Chave and q is handled after the loop.
            for (var i = 0; i < textoBase64.Length; i++)
            {
                if (textoBase64[i] == '|')
                {
                    contador++;
                    switch (contador)
                    {
                        case 1:
                            dadosVenda.NumeroSessao = retorno.ToString();
                            break;
                        case 2:
                            dadosVenda.Eeeee = retorno.ToString();
                            break;
                        case 3:
                            dadosVenda.Ccccc = retorno.ToString();
                            break;
                        case 4:
                            dadosVenda.Mensagem = UTF8.ConverterToUTF8Net(retorno.ToString());
                            break;
                        case 5:
                            dadosVenda.Cod = retorno.ToString();
                            break;
                        case 6:
                            dadosVenda.MensagemSefaz = UTF8.ConverterToUTF8Net(retorno.ToString());
                            break;
                        case 7:
                            dadosVenda.ArquivoCFeBase64 = retorno.ToString();
                            dadosVenda.ArquivoCFeBase64Dec =  Base64.Decodificar(retorno.ToString());
                            break;
                        case 8:
                            dadosVenda.TimeStamp = retorno.ToString();
                            break;
                        case 9:
                            dadosVenda.ChaveConsulta.Chave = retorno.ToString();
                            break;
                        case 10:
                            dadosVenda.ValorTotalCFe = retorno.ToString();
                            break;
                        case 11:
                            dadosVenda.CpfCnpjValue = retorno.ToString();
                            break;
                        case 12:
                            dadosVenda.AssinaturaQrCode = retorno.ToString();
                            break;
                    }

                    retorno.Clear();
                }
                else
                {
                    retorno.Append(textoBase64[i]);
                }
                
            }

            // Only with exactly 11 pipes does the trailing text become AssinaturaQrCode. With 12
            // or more pipes, case 12 sets it and the tail is dropped; with fewer, it stays null.
            if (contador == 11)
            {
                dadosVenda.AssinaturaQrCode = retorno.ToString();
            }
            return dadosVenda;
        }
    }
}
