/*
 * Service counterpart of the AtualizacaoAtualizacoes repository, exposing one Salvar where the
 * repository has Incluir and Alterar; like that repository, it is not IDisposable.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System.Collections.Generic;


namespace Zenroren.AtualizadorOnline.Server.Interfaces.Service
{
    public interface IAtualizacaoAtualizacoesService
    {
        void Salvar(AtualizacaoAtualizacoes obj);
        AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao);
        IEnumerable<AtualizacaoAtualizacoes> ObterTodos();
        void DefinirGerarArquivo();
        void DefinirNaoGerarArquivo();
    }
}
