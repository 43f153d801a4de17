/*
 * Appends and lists registration confirmation records through the injected repository. The service
 * offers only insert and list, with no update or delete.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class RegistroConfirmacaoService : IRegistroConfirmacaoService
    {
        private readonly IRegistroConfirmacaoRepository _registroConfirmacaoRepository;

        public RegistroConfirmacaoService(IRegistroConfirmacaoRepository registroConfirmacaoRepository)
        {
            _registroConfirmacaoRepository = registroConfirmacaoRepository;
        }

        /// <summary>
        /// Incluir returns nothing, so any key the repository assigns is not handed back through
        /// this service.
        /// </summary>
        public void Incluir(RegistroConfirmacao registroConfirmacao)
        {
            _registroConfirmacaoRepository.Incluir(registroConfirmacao);
        }

        public IEnumerable<RegistroConfirmacao> ObterTodos()
        {
            return _registroConfirmacaoRepository.ObterTodos();
        }

    }
}
