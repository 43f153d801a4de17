using QuateTor.Domain.Entities.Configuracoes;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IEmpresaRevendaService
    {
        /// <summary>
        /// Cria o arquivo XML
        /// </summary>
        /// <param name="obj">objeto do tipo EmpresaRevenda</param>
        /// <param name="caminhoNomeArquivoXml">Caminho/Nome do arquivo XML</param>
        void Criar(EmpresaRevenda obj, string caminhoNomeArquivoXml);

        /// <summary>
        /// Lê o arquivo XML e retorna um objeto EmpresaRevenda
        /// </summary>
        /// <param name="caminhoNomeArquivoXml">Caminho/Nome do arquivo XML</param>
        /// <returns>objeto do tipo EmpresaRevenda</returns>
        EmpresaRevenda Ler(string caminhoNomeArquivoXml);
    }
}
