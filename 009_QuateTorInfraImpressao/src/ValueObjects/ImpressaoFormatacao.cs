/*
 * Formats fixed-width receipt lines: centred text, left text with a right-aligned value, dash
 * rules and key grouping. All of them are sized by one static column count, and DefinirColunas
 * changes that count for every later call.
 */
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class ImpressaoFormatacao
    {
        private static int _colunas = 64;

        public static string AlinhaTextoAEsquerdaEValorADireita(string texto, string valor)
        {
            // Cuts the text so that at least two spaces separate it from the value. With 64
            // columns, a 60-character text and a 6-character value give 4, so the text becomes 56
            // characters, is padded to 58, and then the value follows.
            var qtdEspacosSobrando = texto.Length + valor.Length - _colunas + 2;
            if (qtdEspacosSobrando < 0)
                qtdEspacosSobrando = 0;
            texto = texto.Substring(0, (texto.Length - qtdEspacosSobrando));
            return texto.PadRight(_colunas - valor.Length) + valor;
        }

        public static string CentrarlizaTexto(string texto)
        {
            const string espacoInicial = " ";
            if (texto.Length > _colunas - 1)
                return texto;
            // There is always at least one leading space: a 20-character text gets 22 spaces, and
            // a 63-character text gets one.
            return espacoInicial.PadRight(((_colunas - texto.Length)/2)) + texto;
        }

        public static string ChaveEspacamento(string chave)
        {
            var retorno = "";
            for (var x = 0; x < chave.Length; x++)
            {
                // Spaces the key in groups of four, so "12345678" becomes "1234 5678".
                if (x%4 == 0 && x > 0)
                {
                    retorno += " ";    
                    retorno += chave[x];
                }
                else
                {
                    retorno += chave[x];
                }
                
            }
            return retorno;
        }

        public static string EscreverTraco
        {
            get { return new string('-', _colunas); }
        }

        public static string EscreveTracoComTextoCentralizado(string texto)
        {
            if(string.IsNullOrEmpty(texto))
                return "";
            if (texto.Length >= _colunas)
                return texto.Substring(0, _colunas);
            // Without this check, sobra would be -1 for such a text, and new string would throw on
            // the negative count.
            if (texto.Length == _colunas - 1)
                return texto;
            // Odd remainders go to the right: a 21-character text gets 20 dashes before it and 21
            // after it, around the spaced text, for 64 in all.
            var total = (_colunas - (texto.Length+2))/2; 
            var sobra = _colunas - (total+texto.Length)-2;
            return string.Format("{0} {1} {2}", new string('-', total), texto, new string('-', sobra));
        }

        public static StringBuilder ObterPropaganda(string nome, string telefone)
        {
            var builder = new StringBuilder();
            builder.AppendLine("");
            builder.Append(string.Format("Desenvolvido por {0} {1}", nome, telefone));
            builder.AppendLine("");
            return builder;
        }

        public static void DefinirColunas(int colunas)
        {
            // Zero restores the 64-column default.
            if (colunas == 0)
            {
                _colunas = 64;
                return;
            }
            _colunas = colunas;
        }
    }
}
