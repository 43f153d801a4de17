using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    /// <summary>
    /// Tracks integration batches, each named by a unique batch string. ExcluirPorLote also removes
    /// the data tied to that batch. VerificarSeExisteTabelaControleIntegracaoPdv lets callers check
    /// that the table exists before they use it.
    /// </summary>
    public interface IControleIntegracaoPdvRepository
    {
        /// <summary>
        /// Cria um lote de PDVs
        /// </summary>
        void IncluiLote(string loteUnico);

        /// <summary>
        /// Obter todos os PDVs de um mesmo lote
        /// </summary>
        IEnumerable<ControleIntegracaoPdv> ObterPorLote(string loteUnico);

        /// <summary>
        /// Deletar o lote e todos os dados relacionados a ele
        /// </summary>
        void ExcluirPorLote(string loteUnico);

        /// <summary>
        /// Exculir todos os registros da tabela
        /// </summary>
        void ExcluirTodos(EnumTabela tabela);

        /// <summary>
        /// Verificar se existe a tabela CONTROLE_INTEGRACAO_PDV 
        /// </summary>
        bool VerificarSeExisteTabelaControleIntegracaoPdv();

        /// <summary>
        /// Alterar Lote
        /// </summary>
        void AlterarLote(ControleIntegracaoPdv controleIntegracaoPdv);
    }
}
