namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Interface de atualizar banco de dados 
    /// </summary>
    public interface IVersaoBDRepository
    {
        /// <summary>
        /// Atualizar banco de dados do pdv
        /// </summary>
        void AtualizarBancoDeDadosPDV();

        /// <summary>
        /// Atualizar o banco de dados do sat
        /// </summary>
        void AtualizarBancoDeDadosSAT();

        /// <summary>
        /// Atualizar o banco de dados dos arquivos
        /// </summary>
        void AtualizarBancoDeDadosArquivos();
    }
}
