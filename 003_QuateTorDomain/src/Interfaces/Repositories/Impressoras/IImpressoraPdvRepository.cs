using QuateTor.Domain.Entities.Impressoras;

namespace QuateTor.Domain.Interfaces.Repositories.Impressoras
{
    /// <summary>
    /// Holds the single PDV printer. ObterImpressora takes no key.
    /// </summary>
    public interface IImpressoraPdvRepository
    {
        /// <summary>
        /// Incluir a impressora pdv
        /// </summary>
        void Incluir(Impressora impressora);

        /// <summary>
        /// Alterar a impressora pdv
        /// </summary>
        void Alterar(Impressora impressora);

        /// <summary>
        /// Obter a impressora pdv
        /// </summary>
        Impressora ObterImpressora();
    }
}
