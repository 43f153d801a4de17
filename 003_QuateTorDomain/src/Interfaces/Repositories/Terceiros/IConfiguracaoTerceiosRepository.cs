/*
 * Reads a ConfiguracaoTerceiros and ProdutoFinanceiroTerceiros items from a caminhoArquivo string;
 * ObterProdutos also takes an array of file names.
 */
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Terceiros;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Terceiros
{
    public interface IConfiguracaoTerceiosRepository
    {
        ConfiguracaoTerceiros ObterConfiguracao(string caminhoArquivo);

        IEnumerable<ProdutoFinanceiroTerceiros> ObterProdutos(string caminhoArquivo, string[] arquivos);
    }
}
