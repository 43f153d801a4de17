// Stand-in for iTextSharp's QR code support (BarcodeQRCode, iTextSharp.text.pdf.qrcode), which
// the LGPL port of iTextSharp lacks: the members the A4 layouts call, handing the encoding on to
// ZXing.Net.
using System.Collections.Generic;
using iTextSharp.text.pdf.qrcode;
using ZXing;
using ZXing.QrCode;

namespace iTextSharp.text.pdf
{
    public class BarcodeQRCode
    {
        private readonly ZXing.Common.BitMatrix _matriz;

        public BarcodeQRCode(string content, int width, int height, IDictionary<iTextSharp.text.pdf.qrcode.EncodeHintType, object> hints)
        {
            var opcoes = new QrCodeEncodingOptions { Width = width, Height = height, Margin = 0 };
            object conjunto;
            if (hints != null && hints.TryGetValue(iTextSharp.text.pdf.qrcode.EncodeHintType.CHARACTER_SET, out conjunto))
                opcoes.CharacterSet = conjunto.ToString();
            _matriz = new MultiFormatWriter().encode(content, BarcodeFormat.QR_CODE, width, height, opcoes.Hints);
        }

        /// <summary>
        /// The code as a grey image, one byte per pixel, black modules on white.
        /// </summary>
        public Image GetImage()
        {
            var pixels = new byte[_matriz.Width * _matriz.Height];
            for (var y = 0; y < _matriz.Height; y++)
                for (var x = 0; x < _matriz.Width; x++)
                    pixels[y * _matriz.Width + x] = _matriz[x, y] ? (byte)0 : (byte)255;
            return Image.GetInstance(_matriz.Width, _matriz.Height, 1, 8, pixels);
        }
    }
}

namespace iTextSharp.text.pdf.qrcode
{
    public enum EncodeHintType
    {
        ERROR_CORRECTION,
        CHARACTER_SET
    }
}
