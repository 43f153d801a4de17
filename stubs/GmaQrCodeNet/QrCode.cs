// Stand-in for the Gma.QrCodeNet package, which the registry does not serve: the encoder and
// renderer members the printing code calls, handing the encoding on to ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    public class QrCode
    {
        /// <summary>
        /// Holds ZXing's BitMatrix here, where Gma.QrCodeNet's QrCode holds its own BitMatrix type.
        /// </summary>
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel _nivel;

        public QrEncoder(ErrorCorrectionLevel nivel)
        {
            _nivel = nivel;
        }

        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = new QrCode();
            if (string.IsNullOrEmpty(content))
                return false;
            var dicas = new System.Collections.Generic.Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.ERROR_CORRECTION, (ZXing.QrCode.Internal.ErrorCorrectionLevel)typeof(ZXing.QrCode.Internal.ErrorCorrectionLevel).GetField(_nivel.ToString()).GetValue(null) },
                { EncodeHintType.MARGIN, 0 }
            };
            qrCode.Matrix = new MultiFormatWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, dicas);
            return true;
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Controls
{
    public class Renderer
    {
        private readonly int _tamanhoModulo;
        private readonly Brush _escuro;
        private readonly Brush _claro;

        public Renderer(int moduleSize, Brush darkBrush, Brush lightBrush)
        {
            _tamanhoModulo = moduleSize;
            _escuro = darkBrush;
            _claro = lightBrush;
        }

        public void CreateImageFile(BitMatrix matrix, string fileName, ImageFormat imageFormat)
        {
            using (var imagem = new Bitmap(matrix.Width * _tamanhoModulo, matrix.Height * _tamanhoModulo))
            using (var grafico = Graphics.FromImage(imagem))
            {
                grafico.FillRectangle(_claro, 0, 0, imagem.Width, imagem.Height);
                for (var y = 0; y < matrix.Height; y++)
                    for (var x = 0; x < matrix.Width; x++)
                        if (matrix[x, y])
                            grafico.FillRectangle(_escuro, x * _tamanhoModulo, y * _tamanhoModulo, _tamanhoModulo, _tamanhoModulo);
                imagem.Save(fileName, imageFormat);
            }
        }
    }
}
