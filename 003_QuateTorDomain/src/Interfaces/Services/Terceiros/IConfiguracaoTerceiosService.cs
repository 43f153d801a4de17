/*
 * Reads third-party setup from files. It returns a ConfiguracaoTerceiros from one path, and
 * ProdutoFinanceiroTerceiros items from a path plus an array of file strings.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Terceiros;

namespace QuateTor.Domain.Interfaces.Services.Terceiros
{
    public interface IConfiguracaoTerceiosService
    {
        ConfiguracaoTerceiros ObterConfiguracao(string caminhoArquivo);
        IEnumerable<ProdutoFinanceiroTerceiros> ObterProdutos(string caminhoArquivo, string[] arquivos);
    }
}
