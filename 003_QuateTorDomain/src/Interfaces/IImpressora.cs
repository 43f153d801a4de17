using System.Text;

namespace QuateTor.Domain.Interfaces
{
    /// <summary>
    /// Inteface da impressora.
    /// </summary>
    public interface IImpressora
    {
        /// <summary>
        /// Método para imprimir texto.
        /// </summary>
        int ImprimirTexto(StringBuilder sb);

        /// <summary>
        /// Método para imprimir QR Code.
        /// </summary>
        int ImprimirQrCode(string qrCode);

        /// <summary>
        /// Método para imprimir barcode 128.
        /// </summary>
        int ImprimirBarCode128(string barCode128);

        /// <summary>
        /// Método para localizar impressora.
        /// </summary>
        bool LocalizarImpressora();

        /// <summary>
        /// Método para cortar papel parcial.
        /// </summary>
        int CortarPapelParcial(int numeroDeLinhasAvancar = 5);

        /// <summary>
        /// Método para cortar papel total.
        /// </summary>
        int CortarPapelTotal(int numeroDeLinhasAvancar = 5);

        /// <summary>
        /// Método para verificar se impressora está para ficar sem papel.
        /// </summary>
        bool VerificarImpressoraAcabandoPapel();

        /// <summary>
        /// Método para verificar se impressora está sem papel.
        /// </summary>
        bool VerificarImpressoraSemPapel();

        /// <summary>
        /// Método para abrir gaveta.
        /// </summary>
        int AbrirGaveta();
    }
}
