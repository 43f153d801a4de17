/*
 * Declares Pdv storage keyed by int ids: void writes, reads by id or as a list, and a boolean
 * check on whether the Pdv table exists.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IPdvRepository
    {
        void Incluir(Pdv pdv);

        void Alterar(Pdv pdv);

        void Excluir(int pdvId);

        Pdv ObterPorId(int pdvId);

        IEnumerable<Pdv> ObterTodos();

        bool VerificarExistenciaTabelaPdv();
    }
}
