using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Service
{
    /// <summary>
    /// ObterTodos and ObterTodosAtivos replace the repository's optional apenasAtivos flag.
    /// </summary>
    public interface IAtualizacaoService : IDisposable
    {
        Atualizacao Incluir(Atualizacao obj);
        void DesativarAtualizacao(int id);
        Atualizacao ObterPorId(int id);
        /// <summary>
        /// Returns a sequence, since one registration key can lead to more than one release.
        /// </summary>
        IEnumerable<Atualizacao> ObterUltimaAtualizacaoPorChaveRegistroIndividual(string chaveRegistroIndividual);
        IEnumerable<Atualizacao> ObterTodos();
        IEnumerable<Atualizacao> ObterTodosAtivos();
        /// <summary>
        /// Obtém todos os sistemasIds e a última Atualização deles
        /// </summary>
        /// <returns></returns>
        IEnumerable<Atualizacao> ObterUtimaAtualizacaoDeTodosSistemas();
        /// <summary>
        /// Método obter por SistemaId e Versao para garantir que não seja incluida mais de uma vez um sistema id com a mesma versão, 
        /// mas é só utilizado na tela de admin
        /// </summary>
        /// <param name="sistemaId"></param>
        /// <param name="versao"></param>
        /// <returns></returns>
        Atualizacao ObterPorSistemaIdEVersao(int sistemaId, string versao);
        /// <summary>
        /// Returns one release, unlike the repository, which offers only the latest per system.
        /// </summary>
        Atualizacao ObterPorSistemaId(int sistemaId);
    }
}
