/*
 * Keeps the application's registration record through the injected repository: insert, update,
 * delete by id, and a parameterless read, ObterRegitro, that returns a single record rather than a
 * list.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class RegistroService : IRegistroService
    {
        private readonly IRegistroRepository _registroRepository;

        public RegistroService(IRegistroRepository registroRepository)
        {
            _registroRepository = registroRepository;
        }

        public void Alterar(Registro registro)
        {
            _registroRepository.Alterar(registro);
        }

        public void Excluir(int aplicacaoId)
        {
            _registroRepository.Excluir(aplicacaoId);
        }

        /// <summary>
        /// Returns the repository's result rather than the argument passed in.
        /// </summary>
        public Registro Incluir(Registro registro)
        {
            return _registroRepository.Incluir(registro);
        }

        public Registro ObterRegitro()
        {
            return _registroRepository.ObterRegitro();
        }
    }
}
