using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;


namespace Zenroren.AtualizadorOnline.Server.Interfaces.Repository
{
    public interface IAtualizacaoRepository : IDisposable
    {
        /// <summary>
        /// Returns the stored object, which gives the caller any values set while saving.
        /// </summary>
        Atualizacao Incluir(Atualizacao obj);
        /// <summary>
        /// Takes only the id, so the record is deactivated rather than passed in as an object.
        /// </summary>
        void DesativarAtualizacao(int id);
        Atualizacao ObterPorId(int id);
        Atualizacao ObterUltimaAtualizacaoPorSistemaId(int sistemaId);
        IEnumerable<Atualizacao> ObterUltimaAtualizacaoDeTodosSistemas();
        /// <summary>
        /// With the default, only active records come back; pass false to include inactive ones.
        /// </summary>
        IEnumerable<Atualizacao> ObterTodos(bool apenasAtivos = true);
        /// <summary>
        /// Método obter por SistemaId e Versao para garantir que não seja incluida mais de uma vez um sistema id com a mesma versão, 
        /// mas é só utilizado na tela de admin
        /// </summary>
        /// <param name="sistemaId"></param>
        /// <param name="versao"></param>
        /// <returns></returns>
        Atualizacao ObterPorSistemaIdEVersao(int sistemaId, string versao);
    }
}
