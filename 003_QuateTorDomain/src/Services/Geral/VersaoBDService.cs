/*
 * Triggers database upgrades for three separate targets, Arquivos, PDV and SAT, each through its
 * own repository call that returns nothing; the service imposes no order, so callers decide which
 * targets to update and when.
 */
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class VersaoBDService : IVersaoBDService
    {
        private readonly IVersaoBDRepository _versaoBDRepository;

        public VersaoBDService(IVersaoBDRepository versaoBDRepository)
        {
            _versaoBDRepository = versaoBDRepository;
        }

        public void AtualizarBancoDeDadosArquivos()
        {
            _versaoBDRepository.AtualizarBancoDeDadosArquivos();
        }

        public void AtualizarBancoDeDadosPDV()
        {
            _versaoBDRepository.AtualizarBancoDeDadosPDV();
        }

        public void AtualizarBancoDeDadosSAT()
        {
            _versaoBDRepository.AtualizarBancoDeDadosSAT();
        }
    }
}
