/*
 * Read-only contract: its one member returns PdvConfiguracaoCampo as a sequence, and no write or
 * filtered lookup is declared.
 */
using QuateTor.Domain.Entities.Configuracoes;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IPdvConfiguracaoCampoRepository
    {
        IEnumerable<PdvConfiguracaoCampo> ObterTodos();
    }
}
