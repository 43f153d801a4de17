/*
 * Includes AtualizacaoAtualizacoes entries and queries them by update-name string or all together.
 * DefinirGerarArquivo and DefinirNaoGerarArquivo form a parameterless pair that takes and returns
 * nothing.
 */
using QuateTor.Domain.Entities.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IAtualizacaoAtualizacoesService
    {
        void Incluir(AtualizacaoAtualizacoes obj);
        AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao);
        IEnumerable<AtualizacaoAtualizacoes> ObterTodos();
        void DefinirGerarArquivo();
        void DefinirNaoGerarArquivo();
    }
}
