/*
 * Declares data access for AtualizacaoAtualizacoes records: add, change, look up by name, list
 * all, and two parameterless Definir calls; unlike the sibling repositories, it does not extend
 * IDisposable.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Repository
{
    public interface IAtualizacaoAtualizacoesRepository
    {
        void Incluir(AtualizacaoAtualizacoes obj);
        void Alterar(AtualizacaoAtualizacoes obj);
        AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao);
        IEnumerable<AtualizacaoAtualizacoes> ObterTodos();
        void DefinirGerarArquivo();
        void DefinirNaoGerarArquivo();
    }
}
