/*
 * Saves and reads CfeXml entries; ObterPorId takes an int here, not the long used for Cfe ids.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface ICfeXmlService
    {
        void Salvar(CfeXml cfeXml);
        CfeXml ObterPorId(int cfeXmlId);
        IEnumerable<CfeXml> ObterTodos();
    }
}
