/*
 * Declares CfeXml storage: void Incluir and Alterar, a lookup by int id and an unfiltered list.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ICfeXmlRepository
    {
        void Incluir(CfeXml cfeXml);

        void Alterar(CfeXml cfeXml);

        CfeXml ObterPorId(int cfeXmlId);

        IEnumerable<CfeXml> ObterTodos();
    }
}
