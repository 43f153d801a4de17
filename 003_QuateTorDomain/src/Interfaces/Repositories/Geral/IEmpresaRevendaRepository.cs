using QuateTor.Domain.Entities.Configuracoes;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Stores the reseller data as an xml file at a path the caller gives. Criar and Ler must
    /// receive the same path.
    /// </summary>
    public interface IEmpresaRevendaRepository
    {
        /// <summary>
        /// Criar o arquivo xml da empresa revenda
        /// </summary>
        void Criar(EmpresaRevenda obj, string caminhoNomeArquivoXml);

        /// <summary>
        /// Ler o arquivo xml da empresa revenda
        /// </summary>
        EmpresaRevenda Ler(string caminhoNomeArquivoXml);
    }
}
