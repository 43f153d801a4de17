using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    /// <summary>
    /// Data access for cards, keyed by int. Incluir returns nothing, so a caller needing the id
    /// must read it back.
    /// </summary>
    public interface ICartaoRepository
    {
        /// <summary>
        /// Incluir um novo cartão
        /// </summary>
        void Incluir(Cartao cartao);

        /// <summary>
        /// Alterar um cartão
        /// </summary>
        void Alterar(Cartao cartao);

        /// <summary>
        /// Excluir um cartão
        /// </summary>
        void Excluir(int cartaoId);

        /// <summary>
        /// Obter um cartão pelo <see cref="CartaoId"/>
        /// </summary>
        Cartao ObterPorId(int cartaoId);

        /// <summary>
        /// Obter todos os cartões
        /// </summary>
        IEnumerable<Cartao> ObterTodos();
    }
}
