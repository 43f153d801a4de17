/*
 * Writes and reads the reseller company record at an XML file path the caller supplies on each
 * call; both calls go to the injected repository and no path is kept here, so callers pair Criar
 * and Ler by passing the same path.
 */
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class EmpresaRevendaService : IEmpresaRevendaService
    {
        private readonly IEmpresaRevendaRepository _empresaRevendaRepository;

        public EmpresaRevendaService(IEmpresaRevendaRepository empresaRevendaRepository)
        {
            _empresaRevendaRepository = empresaRevendaRepository;
        }

        public void Criar(EmpresaRevenda obj, string caminhoNomeArquivoXml)
        {
            _empresaRevendaRepository.Criar(obj, caminhoNomeArquivoXml);
        }

        public EmpresaRevenda Ler(string caminhoNomeArquivoXml)
        {
            return _empresaRevendaRepository.Ler(caminhoNomeArquivoXml);
        }
    }
}
