using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Price table items are written only in batches, and there is no single-item write or read
    /// here.
    /// </summary>
    public interface ITabelaPrecoItemRepository
    {  
        /// <summary>
        /// Incluir os itens da tabela preco.
        /// </summary>
        void Incluir(IEnumerable<TabelaPrecoItem> itens);

        /// <summary>
        /// Alterar os itens.
        /// </summary>
        void Alterar(IEnumerable<TabelaPrecoItem> itens);

        /// <summary>
        /// Excluir itens
        /// </summary>
        void Excluir(IEnumerable<TabelaPrecoItem> itens);
    }
}
