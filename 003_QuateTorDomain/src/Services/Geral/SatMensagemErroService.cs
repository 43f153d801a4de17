/*
 * Read-only access to SAT error messages, returned as MensagemErro entities by id or as a full
 * list, forwarded to the injected repository with no checks or caching.
 */
using QuateTor.Domain.Entities.Geral.MensagensErro;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Geral
{
    public class SatMensagemErroService : ISatMensagemErroService
    {
        private readonly ISatMensagemErroRepository _satMensagemErroRepository;

        public SatMensagemErroService(ISatMensagemErroRepository satMensagemErroRepository)
        {
            _satMensagemErroRepository = satMensagemErroRepository;
        }

        /// <summary>
        /// An int id selects the message; unknown ids are left to the repository.
        /// </summary>
        public MensagemErro ObterPorId(int mensagemErroId)
        {
            return _satMensagemErroRepository.ObterPorId(mensagemErroId);
        }

        public IEnumerable<MensagemErro> ObterTodos()
        {
            return _satMensagemErroRepository.ObterTodos();
        }
    }
}
