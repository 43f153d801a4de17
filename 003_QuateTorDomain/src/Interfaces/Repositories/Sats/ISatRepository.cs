/*
 * Declares Sat storage keyed by int ids. Unlike SatMarca, Incluir returns the Sat, and a boolean
 * reports whether the Sat table exists.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ISatRepository
    {
        Sat Incluir(Sat sat);

        void Alterar(Sat sat);

        void Excluir(int satId);

        Sat ObterPorId(int satId);

        IEnumerable<Sat> ObterTodos();

        bool VerificarExistenciaTabelaSat();
    }
}
