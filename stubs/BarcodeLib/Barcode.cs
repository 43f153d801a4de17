// Stand-in for the BarcodeLib package, which the registry does not serve: the CODE128 encoding
// the printing code calls, handing it on to ZXing.Net.
using System.Drawing;
using ZXing;

namespace BarcodeLib
{
    public enum TYPE { CODE128 }

    public class Barcode
    {
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            var matriz = new MultiFormatWriter().encode(data, BarcodeFormat.CODE_128, width, height);
            var imagem = new Bitmap(matriz.Width, matriz.Height);
            for (var y = 0; y < matriz.Height; y++)
                for (var x = 0; x < matriz.Width; x++)
                    imagem.SetPixel(x, y, matriz[x, y] ? foreColor : backColor);
            return imagem;
        }
    }
}
