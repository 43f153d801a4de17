/*
 * Three parameterless update entry points, one each for PDV, SAT and Arquivos, returning nothing.
 */
namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IVersaoBDService
    {
        void AtualizarBancoDeDadosPDV();
        void AtualizarBancoDeDadosSAT();
        void AtualizarBancoDeDadosArquivos();
    }
}
