using System.Collections.Generic;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Keeps the history of applied updates, looked up by name. DefinirGerarArquivo and
    /// DefinirNaoGerarArquivo switch the update generation on and off.
    /// </summary>
    public interface IAtualizacaoAtualizacoesRepository
    {
        /// <summary>
        /// Incluir um novo atualização
        /// </summary>
        void Incluir(AtualizacaoAtualizacoes obj);

        /// <summary>
        /// Obter um atualização pelo nome
        /// </summary>
        AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao);

        /// <summary>
        /// Obter todos os históricos de atualização
        /// </summary>
        IEnumerable<AtualizacaoAtualizacoes> ObterTodos();

        /// <summary>
        /// Ativar as atualizações para funcionar a partir de agora
        /// </summary>
        void DefinirGerarArquivo();

        /// <summary>
        /// Desativar as atualizações
        /// </summary>
        void DefinirNaoGerarArquivo();
    }
}
