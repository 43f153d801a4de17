/*
 * Works with SatConfiguracao entries keyed by int id: save one, delete by id, and fetch one or
 * all. Salvar returns nothing.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface SatConfiguracaoService
    {
        void Salvar(SatConfiguracao satConfiguracao);
        void Excluir(int satConfiguracaoId);
        SatConfiguracao ObterPorId(int satConfiguracaoId);
        IEnumerable<SatConfiguracao> ObterTodos();
    }
}
