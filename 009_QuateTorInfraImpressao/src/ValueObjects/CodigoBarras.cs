/*
 * Encodes a key as a black-on-white Code 128 barcode image, 290 by 30, through BarcodeLib and
 * saves it as a PNG at the given path.
 */
using System.Drawing;
using System.Drawing.Imaging;
using BarcodeLib;

namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class CodigoBarras
    {
        public static void Gerar(string chave, string caminhoNomeArquivo)
        {

            var barcode = new Barcode();
            var qrCode = barcode.Encode(TYPE.CODE128, chave, Color.Black, Color.White, 290, 30);
            qrCode.Save(caminhoNomeArquivo, ImageFormat.Png);
        }

    }
}
