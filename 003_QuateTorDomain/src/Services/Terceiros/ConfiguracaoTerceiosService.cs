/*
 * Reads third-party configuration and financial product data through
 * IConfiguracaoTerceiosRepository. Both lookups are keyed by a file path supplied by the caller,
 * and nothing is cached or transformed here.
 */
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Terceiros;
using QuateTor.Domain.Interfaces.Repositories.Terceiros;
using QuateTor.Domain.Interfaces.Services.Terceiros;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Terceiros
{
    public class ConfiguracaoTerceiosService : IConfiguracaoTerceiosService
    {
        private readonly IConfiguracaoTerceiosRepository _configuracaoTerceiosRepository;

        public ConfiguracaoTerceiosService(IConfiguracaoTerceiosRepository configuracaoTerceiosRepository)
        {
            _configuracaoTerceiosRepository = configuracaoTerceiosRepository;
        }
        public ConfiguracaoTerceiros ObterConfiguracao(string caminhoArquivo)
        {
            return _configuracaoTerceiosRepository.ObterConfiguracao(caminhoArquivo);
        }

        /// <summary>
        /// The path and the array of file names are forwarded unchanged; the repository decides
        /// which files are read and how.
        /// </summary>
        public IEnumerable<ProdutoFinanceiroTerceiros> ObterProdutos(string caminhoArquivo, string[] arquivos)
        {
            return _configuracaoTerceiosRepository.ObterProdutos(caminhoArquivo, arquivos);
        }
    }
}
