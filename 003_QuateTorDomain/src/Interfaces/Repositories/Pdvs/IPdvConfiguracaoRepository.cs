/*
 * Declares void Incluir and Alterar for PdvConfiguracao plus an unfiltered ObterTodos; no lookup
 * by id and no removal is declared.
 */
using QuateTor.Domain.Entities.Configuracoes;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IPdvConfiguracaoRepository
    {
        void Incluir(PdvConfiguracao pdvConfiguracao);

        void Alterar(PdvConfiguracao pdvConfiguracao);

        IEnumerable<PdvConfiguracao> ObterTodos();
    }
}
