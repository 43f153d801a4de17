using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using Gma.QrCodeNet.Encoding;

namespace QuateTor.Infra.Impressao.Impressoras.Elgin
{
    /// <summary>
    /// Every method sends its bytes as a separate raw job to the Windows printer with the given
    /// name, so the printer keeps its mode state between calls. Methods return true no matter what
    /// happens during the send.
    /// </summary>
    public class EscPos
    {
        /// <summary>
        /// Each int is cast to its low 8 bits without a range check, so 256 becomes 0x00 and -1
        /// becomes 0xFF. Values outside 0 to 255 are silently changed rather than rejected.
        /// </summary>
        public byte[] intTobyte(int[] data)
        {
            return (from x in data
                    select (byte)x).ToArray();
        }
        /// <summary>
        /// ESC @ resets the printer's print modes, alignment and code settings to their power-on
        /// defaults. It therefore undoes any earlier justification, font or barcode setup.
        /// </summary>
        public void inicializaImpressao(String nomeImpressora)
        {

            int[] DI_string = new int[] { 0x1b, 0x40 };

            //enviar comandos ESC/POS
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));
        }
        /// <summary>
        /// Imprime Texto Comum com acentuacao
        /// </summary>
        /// <param name="data"> Texto a ser impresso</param>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool ImprimeTexto(String nomeImpressora, String data)
        {
            Encoding ascii = Encoding.GetEncoding("ascii");
            Encoding br_ptg = Encoding.GetEncoding("Windows-1252");


            // ESC a 0 forces left alignment before the text. This overrides any earlier
            // SelecionaJustificacao call for this and all later output.
            int[] DI_string = new int[] { 0x1b, 0x61, 0 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            // The text is encoded with code page 860 so that accented Portuguese letters map to
            // single bytes. Characters it cannot represent are replaced by the encoder's fallback
            // character.
            byte[] listIntformaBr = Encoding.GetEncoding("IBM860").GetBytes(data);


            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, listIntformaBr);

            return true;
        }
        /// <summary>
        /// Seleciona o alinhamento do texto
        /// </summary>
        /// <param name="justification_code">Codigo do Alinhamento
        /// 0 - Texto alinhado a esquerda
        /// 1 - Texto Alinhado no Centro
        /// 2 - Texto Alinhado a direita
        /// </param>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool SelecionaJustificacao(String nomeImpressora, int justification_code)
        {
            // The code is passed through unchecked. Per the summary above, only 0, 1 and 2 are
            // meaningful.
            int[] DI_string = new int[] { 0x1b, 0x61, justification_code };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Seleciona texto Normal - Texto padrao que esteja na impressora (normalmente Courire 9pits)
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool ModoTextoNormal(String nomeImpressora)
        {
            //ESC ! n
            int[] DI_string = new int[] { 0x1B, 0x21, 0 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Seleciona a Fonte A do texto da impressora
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool CharFontAText(String nomeImpressora)
        {
            //ESC ! n
            int[] DI_string = new int[] { 0x1B, 0x21, 0 };

            //Enviar Comandos ESC/POS
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Seleciona a Fonte B do texto da impressora
        /// </summary>
        /// <param name="nomeImpressora"></param>
        /// <returns></returns>

        public bool CharFontBText(String nomeImpressora)
        {
            // Bit 0 of the ESC ! mode byte selects font B. It also clears emphasis, double size
            // and underline.
            int[] DI_string = new int[] { 0x1B, 0x21, 1 };

            //Enviar Comandos ESC/POS
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Selecina o texto Enfatizado
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool EmphasizedModeText(String nomeImpressora)
        {
            // Bit 3 (value 8) of the ESC ! mode byte is emphasis. The other bits are cleared, so
            // the font goes back to A.
            int[] DI_string = new int[] { 0x1B, 0x21, 8 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Seleciona texto em altura dupla
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>

        public bool DoubleHeightText(String nomeImpressora)
        {
            // Bit 4 (value 16) of the ESC ! mode byte doubles the height only. Double height and
            // width together would be 48.
            int[] DI_string = new int[] { 0x1B, 0x21, 16 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Seleciona texto em Largura dupla
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>

        public bool DoubleWidthText(String nomeImpressora)
        {

            // Bit 5 (value 32) of the ESC ! mode byte doubles the width.
            int[] DI_string = new int[] { 0x1B, 0x21, 32 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Imprime Texto Comum Sublinhado
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool ModoTextoSublinhado(String nomeImpressora)
        {
            // Bit 7 (value 128) of the ESC ! mode byte is underline. Setting it clears the other
            // mode bits.
            int[] DI_string = new int[] { 0x1B, 0x21, 128 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Imprime X quantidade de Linhas vazias
        /// </summary>
        /// <param name="nomeImpressora"> nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="numLines"> Quantidade de Linhas a serem puladas</param>
        /// <returns></returns>
        public bool AvancoLinha(String nomeImpressora, int numLines)
        {
            int[] DI_string = new int[] { 0x0A };

            // One LF is sent per send call, so 5 lines means 5 separate jobs. A count of zero or
            // less sends nothing.
            for (int x = 1; x <= numLines; x++)
            {
                RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));
            }

            return true;
        }
        /// <summary>
        /// enviar comandos ESC/POS para abertura da gaveta porta 2
        /// </summary>
        /// <param name="nomeImpressora">nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        public bool DrawerKick(String nomeImpressora)
        {
            //enviar comandos ESC/POS
            //   < ESC > p < m > < t1 > < t2 >
            int[] DI_string = new int[] { 0x1b, 0x70, 0x00, 100, 200 };

            //enviar comandos ESC/POS
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Imprimir Teste de Impressao
        /// </summary>
        /// <param name="nomeImpressora">nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>

        public bool TesteImpressao(String nomeImpressora)
        {
            // GS ( A is a length-prefixed function. 0x02 0x00 is the low and high byte of the
            // count of the two bytes that follow.
            int[] DI_string = new int[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Configura a linguagem (tabela de primitivos) de caracteres a serem utilizados. 
        /// O valor padrão é USA (0x30)
        /// </summary>
        /// <param name="szPrinterName">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="language"> 
        /// 00H USA 07H Espanha 0FH China 
        /// 01H Franca 08H Japao  
        /// 02H Alemanha 09H Noruega 
        /// 03H Reino Unido 0AH Dinamarca 
        /// 04H Suiça 0BH Suiça 2 
        /// 05H Suécia 0CH Polonia 
        /// 06H Itália 0DH Coreia 11H Eslovênia / Croácia</param>
        /// <returns></returns>
        public bool CharSet(string szPrinterName, int language)
        {
            // ESC R picks the international character set, which swaps a few ASCII positions such
            // as # and $. It does not change the code page.
            int[] DI_string = new int[] { 27, 82, language };

            RawPrinterHelper.SendBytesToPrinter(szPrinterName, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Seleciona uma tabela de caracteres
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="language">
        /// n				Pagina de Codigo 
        /// 0 		Página de Código 437 (EUA, Padrão da Europa) 
        /// 1 		Página de Código 850 (Multilingüe) 
        /// 2 		Página de Código 860 (Portugal) 
        /// 3 		Página de Código 863 (Canadá-França) 
        /// 4 		Página de Código 865 (Nordic) 
        /// 5 		Página de Código de 1252 
        /// 11 		Página de Código 852 (Latim 2) 
        /// 12 		Página de Código 858 
        /// 13 		Página de Código 866 (Russo) 
        /// 14 		Página de Código 857 (Turco) 
        /// 15 		Página de Código 862 (Hebraico) 
        /// 16 		Página de Código 864 (Arábico) 
        /// 17 		Página de Código 1253(Grego) 
        /// 18 		Página de Código 737 (Grego) 
        /// 19 		Página de Código 775 (Báltico) 
        /// 20 		Página de Código 1250 (Euro) 
        /// 21 		Página de Código 1251 (Cirílico1) 
        /// 22 		Página de Código 2001 (Cirílico2) 
        /// 23 		Página de Código 1255 
        /// 24 		Página de Código 1256 
        /// 25 		Página de Código 1257 
        /// 255 		Página de Código 3001 
        /// 34 		Página de Código 3002 
        /// 35 		Página de Código 3011 
        /// 36 		Página de Código 3012 
        /// 37 		Página de Código 3021 
        /// 38 		Página de Código 3041
        /// </param>
        /// <returns></returns>

        public bool CodeTable(string nomeImpressora, int language)
        {
            // 't' is widened to its character code 0x74, so this is ESC t n. The code page chosen
            // here must match the encoding the caller uses for the text, for example 2 for the
            // IBM860 bytes sent by ImprimeTexto.
            int[] DI_string = new int[] { 27, 't', language };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }
        /// <summary>
        /// Cortar Papel
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>

        public bool CortarPapel(string nomeImpressora)
        {
            // GS V 0 is a full cut at the current position. There is no extra feed first, so text
            // near the cutter may be cut through unless lines are advanced beforehand.
            int[] DI_string = new int[] { 29, 86, 0 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Acionar Buzzer da Impressora
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>

        public bool Buzzer(string nomeImpressora)
        {

            int[] DI_string = new int[] { 27, 0x28, 0x41, 0x05, 0x00, 0x61, 0x64, 0x03, 0x0A, 0x0A };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;
        }

        /// <summary>
        /// Set dimension pixel of barcode
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="range">Pode ser de 1 a 255</param>
        /// <returns></returns>
        public bool barcode_height(string nomeImpressora, int range = 162)
        {
            // GS h takes one byte. Values above 255 wrap through intTobyte, and 0 is outside the
            // documented 1 to 255 range.
            int[] DI_string = new int[] { 0x1D, 0x68, range };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Set barcode module width
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="range">Pode ser de 2 a 6</param>

        /// <returns></returns>
        public bool CodigoBarrasTamanho(string nomeImpressora, int range = 3)
        {
            // GS w sets the module width in dots. The default 3 lies within the documented 2 to 6
            // range.
            int[] DI_string = new int[] { 0x1D, 0x77, range };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Selecionar fonte do Codigo de Barras
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="font_code">
        /// 0- Fonte A 
        /// 1- Fonte B</param>
        /// <returns></returns>
        public bool BarcodeHRI_chars(string nomeImpressora, int font_code = 0)
        {
            // GS f only selects the font of the human-readable text under or over the barcode. It
            // does not change the bars themselves.
            int[] DI_string = new int[] { 0x1D, 0x66, font_code };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Selecionar posição do código de barras na página
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="position_code">
        /// 0 - Não imprime
        /// 1 - Acima do Codigo de Barras
        /// 2 - Abaixo do Codigo de Barras
        /// 3 - Acimae Abaixo do Codigo de Barras
        /// </param>
        /// <returns></returns>
        public bool BarcodeHRIPostion(string nomeImpressora, int position_code = 1)
        {
            // GS H must be sent before the barcode is printed. It stays in effect until it is
            // changed again or ESC @ resets it.
            int[] DI_string = new int[] { 0x1D, 0x48, position_code };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            return true;

        }
        /// <summary>
        /// Imprimir um Código de Barras
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="type">
        /// Tipos de Codigo de Barras
        /// 48 - UPC_A
        /// 49 - UPC_Other
        /// 50 - EAN_13
        /// 51 - EAN_8
        /// 52 - CODE_39
        /// 53 - ITF
        /// 54 - Codebar
        /// 69 - CODE128
        /// 70 - CODE93
        /// </param>
        /// <param name="data">
        /// Valor do Código de Barras
        /// </param>
        /// <returns></returns>
        public bool ImprimirCodigoBarras(string nomeImpressora, string data, int type = 2)
        {
            // This is the NUL-terminated form of GS k. The data follows as text and the 0x00 sent
            // afterwards ends the barcode, so the data itself must not contain a NUL character.
            int[] DI_string = new int[] { 0x1D, 0x6B, type };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));

            RawPrinterHelper.SendStringToPrinter(nomeImpressora, data);

            int[] DI_string2 = new int[] { 0x00 };

            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string2));

            return true;
        }

        /// <summary>
        /// Imprimir um Código de Barras
        /// </summary>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <param name="type">
        /// Tipos de Codigo de Barras.
        /// 0x41   // UPC-A
        /// 0x42   // UPC-E
        /// 0x43   // EAN-13
        /// 0x44   // EAN-8
        /// 0x45   // CODE39
        /// 0x46   // I25
        /// 0x47   // CODABAR
        /// 0x48   // CODE93
        /// 0x49   // CODE128
        /// </param>
        /// <param name="data">
        /// Valor do Código de Barras
        /// </param>
        /// <returns></returns>
        public bool ImprimirCodigoBarrasB(string nomeImpressora, string data, int type = 0x49)
        {
            //<GS> k   0x1D 0x6B
            int[] DI_string = new int[] { 0x1B, 0x61, 0x01 };
            // This is the length-prefixed form of GS k, in which the printer reads exactly
            // TextSize data bytes after the type. The length fits in one byte, so data longer than
            // 255 characters wraps through intTobyte.
            int TextSize = data.Length;

            int[] DI_string2 = new int[] { 0x1D, 0x6B, type, TextSize };
            // Centering is sent first because alignment is latched when a line starts, so it has
            // to be in place before the barcode command.
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string));
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(DI_string2));

            // The byte count sent earlier assumes one byte per character. Non-ASCII data would
            // make the printer read a different number of bytes than were sent.
            RawPrinterHelper.SendStringToPrinter(nomeImpressora, data);

            return true;
        }

        /// <summary>
        /// Imprimir um QRCODE
        /// </summary>
        /// <param name="Strdata">Texto a ser impresso</param>
        /// <param name="nomeImpressora">Nome da Impressora (Mesmo nome da Impressora do Windows)</param>
        /// <returns></returns>
        public bool ImprimirQrCode(String Strdata, String nomeImpressora)
        {
            bool bRetorno = true;


            // The store length covers the data plus the three header bytes 0x31 0x50 0x30. For
            // example, 100 characters give 103, which is pL = 0x67 and pH = 0x00 in little-endian
            // order.
            var QrLenght = Strdata.Length + 3;
            byte pL = 0;
            byte pH = 0;
            // Fazendo o espelhamento do tamanho do codigo em hexadecimal
            pL = (byte)(QrLenght & 0xFF);
            // Only 16 bits fit in pL and pH, so more than 65532 characters cannot be described
            // correctly.
            pH = (byte)((QrLenght & 0xFF00) >> 8);

            // ESC @ comes first so that leftover modes from earlier calls do not affect the
            // symbol. The steps after it follow the required order: model, module size, error
            // level, store, print.
            inicializaImpressao(nomeImpressora);
            // Alinhamento Centro
            int[] posicionarcentral = new int[] { 0x1B, 0x61, 0x01 };
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(posicionarcentral));
            // Margem esquerda
            int[] dataQrCode = new int[] { 0x1D, 0x4C, 0x00, 0x00 };
            // GS L 0 0 sets the left margin to zero, so centering uses the full printable width.
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(dataQrCode));
            // Seleciona o modelo do QR Code
            int[] Func110 = new int[] { 0x1D, 0x28, 0x6B, 0x04, 0x00, 0x31, 0x41, 0x32, 0x00 }; // Modelo 2
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(Func110));
            // Seta o tamanho do módulo de 2 - 8 pontos per modules.
            int[] Func167C = new int[] { 0x1D, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x43, 0x04 }; // Set the size of module
            // 0x04 is the module size in dots. Larger values make a wider symbol and can overflow
            // the paper width for long data.
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(Func167C));
            // Nivel de correcao de erro L
            int[] Func167E = new int[] { 0x1D, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x45, 0x30 };
            // 0x30 selects the lowest error-correction level. This gives the smallest symbol, but
            // the code tolerates the least damage.
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(Func167E));
            // dados
            int[] Func167P = new int[] { 0x1D, 0x28, 0x6B, pL, pH, 0x31, 0x50, 0x30 };  // dados
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(Func167P));
            RawPrinterHelper.SendStringToPrinter(nomeImpressora, Strdata);
            int[] Func167Q = new int[] { 0x1D, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x51, 0x30 }; // Imprimir Código QR
            // Nothing is printed until this print command arrives. Without it the stored data
            // would stay in the printer's symbol buffer.
            RawPrinterHelper.SendBytesToPrinter(nomeImpressora, intTobyte(Func167Q));
            return bRetorno;
        }


    }
}
