/*
 * Declares SatMarca storage keyed by int ids: void insert, change and removal, a single lookup and
 * the full list.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ISatMarcaRepository
    {
        void Incluir(SatMarca satMarca);

        void Alterar(SatMarca satMarca);

        void Excluir(int satMarcaId);

        SatMarca ObterPorId(int satMarcaId);

        IEnumerable<SatMarca> ObterTodos();
    }
}
