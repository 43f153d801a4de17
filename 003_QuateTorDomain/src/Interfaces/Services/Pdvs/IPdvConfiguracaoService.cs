using QuateTor.Domain.Entities.Configuracoes;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    /// <summary>
    /// Configuration values per PDV and company, one row per configuration field.
    /// </summary>
    public interface IPdvConfiguracaoService
    {
        /// <summary>
        /// Inclui uma configuração para um PDV
        /// </summary>
        /// <param name="pdvConfiguracao"></param>
        void Incluir(PdvConfiguracao pdvConfiguracao);

        /// <summary>
        /// Este método inclui todos os campos de configração por empresa. Se já tiver algum incluído ele elimina e inclui novamente todos.
        /// </summary>
        /// <param name="empresaId"></param>
        void IncluirTodosConfiguracoesPorEmpresa(int empresaId);
        /// <summary>
        /// Returns the saved configuration.
        /// </summary>
        PdvConfiguracao Alterar(PdvConfiguracao pdvConfiguracao);
        /// <summary>
        /// A configuration is found by field id within one company.
        /// </summary>
        PdvConfiguracao ObterPorPdvConfiguracaoCampoId(int pdvConfiguracaoCampoId, int empresaId);
        IEnumerable<PdvConfiguracao> ObterTodos();

        /// <summary>
        /// Este método verifica se tem algum registro faltando na tabela de PdvConfiguracao. Caso tenha faltando algum registro é adicionado com valor padrão nulo.
        /// Caso a tabela já esteja atualizada, nada é feito.
        /// </summary>
        /// <param name="empresaId"></param>
        IEnumerable<PdvConfiguracao> ObterTodosAtuaisPorEmpresaId(int empresaId);
    }
}
