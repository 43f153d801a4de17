/*
 * Works with SatMarca entries keyed by int id: save one, delete one, fetch one or all. Salvar
 * returns nothing.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface ISatMarcaService
    {
        void Salvar(SatMarca satMarca);
        void Excluir(int satMarcaId);
        SatMarca ObterPorId(int satMarcaId);
        IEnumerable<SatMarca> ObterTodos();
    }
}
