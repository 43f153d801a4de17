/*
 * Wraps the repository that records named updates and the generate-file setting, passing every
 * call straight through. No value is checked or transformed here, and the service holds no state
 * besides the repository reference. Callers get whatever the repository returns, including for
 * unknown names.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Geral
{
    public class AtualizacaoAtualizacoesService : IAtualizacaoAtualizacoesService
    {
        private readonly IAtualizacaoAtualizacoesRepository _atualizacaoAtualizacoesRepository;
        public AtualizacaoAtualizacoesService(IAtualizacaoAtualizacoesRepository atualizacaoAtualizacoesRepository)
        {
            _atualizacaoAtualizacoesRepository = atualizacaoAtualizacoesRepository;
        }

        public void Incluir(AtualizacaoAtualizacoes obj)
        {
            _atualizacaoAtualizacoesRepository.Incluir(obj);
        }

        /// <summary>
        /// The lookup is by the update's name. What comes back for a name that does not exist is up
        /// to the repository.
        /// </summary>
        public AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao)
        {
            return _atualizacaoAtualizacoesRepository.ObterPorNomeAtualizacao(nomeAtualizacao);
        }

        public IEnumerable<AtualizacaoAtualizacoes> ObterTodos()
        {
            return _atualizacaoAtualizacoesRepository.ObterTodos();
        }

        /// <summary>
        /// Takes no arguments, so the setting it toggles is global to the repository. It is not
        /// tied to any one update record.
        /// </summary>
        public void DefinirGerarArquivo()
        {
            _atualizacaoAtualizacoesRepository.DefinirGerarArquivo();
        }

        /// <summary>
        /// Counterpart of DefinirGerarArquivo, with the same repository-wide scope.
        /// </summary>
        public void DefinirNaoGerarArquivo()
        {
            _atualizacaoAtualizacoesRepository.DefinirNaoGerarArquivo();
        }
    }
}
