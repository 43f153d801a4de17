/*
 * Works with BD entries selected by EnumTipoBD: save one, fetch one per system type or list all.
 * Separately, it checks for an XML source and reads BD items from it.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IBDService
    {
        void Salvar(BD bd);
        BD ObterPorSistema(EnumTipoBD sistema);
        IEnumerable<BD> ObterTodos();
        bool ExisteArquivoBD();
        IEnumerable<BD> LerArquivoXml();
    }
}
