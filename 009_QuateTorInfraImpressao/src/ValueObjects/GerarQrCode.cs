/*
 * Encodes a pipe-separated payload as a QR code with low error correction and saves it as a PNG
 * through the Gma.QrCodeNet renderer.
 */
using System.Drawing;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Controls;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class GerarQrCode
    {
        public static void Gerar(string chave, string assinaturaQRCODE, string dataHora, string valorCFe,string cpfCnpj, string caminhoNomeArquivo)
        {
            // The signature parameter is reused to hold the whole payload: key, date-time, value
            // after TrocaCaracteresEspeciais, CPF/CNPJ, and then the original signature.
            assinaturaQRCODE = chave+"|"+ dataHora + "|"+ Texto.TrocaCaracteresEspeciais(valorCFe) + "|" + cpfCnpj + "|" + assinaturaQRCODE;
            var encoder = new QrEncoder(ErrorCorrectionLevel.L);
            QrCode qrCode = new QrCode();
            encoder.TryEncode(assinaturaQRCODE, out qrCode);
            var render = new Renderer(2, Brushes.Black, Brushes.White);
            render.CreateImageFile(qrCode.Matrix,caminhoNomeArquivo,System.Drawing.Imaging.ImageFormat.Png);
        }

    }
}
