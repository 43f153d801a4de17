/*
 * Serves the update server's releases by passing most calls straight to the release repository.
 * Only the lookup by registration key also consults the client repository, turning the key into
 * its system id first, and it answers with a sequence of zero or one release rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.Interfaces.Repository;
using Zenroren.AtualizadorOnline.Server.Interfaces.Service;

namespace Zenroren.AtualizadorOnline.Server.Services
{
    /// <summary>
    /// The releases of each system, over the release repository; a client's latest release is the
    /// latest of the system its registration key belongs to.
    /// </summary>
    public class AtualizacaoService : IAtualizacaoService
    {
        private readonly IAtualizacaoRepository _atualizacaoRepository;
        /// <summary>
        /// Used only to resolve registration keys; Dispose leaves it alone, since
        /// ClienteServService gives the same instance to ClienteService, which disposes it.
        /// </summary>
        private readonly IClienteRepository _clienteRepository;

        public AtualizacaoService(IAtualizacaoRepository atualizacaoRepository, IClienteRepository clienteRepository)
        {
            _atualizacaoRepository = atualizacaoRepository;
            _clienteRepository = clienteRepository;
        }

        public Atualizacao Incluir(Atualizacao obj)
        {
            return _atualizacaoRepository.Incluir(obj);
        }

        public void DesativarAtualizacao(int id)
        {
            _atualizacaoRepository.DesativarAtualizacao(id);
        }

        public Atualizacao ObterPorId(int id)
        {
            return _atualizacaoRepository.ObterPorId(id);
        }

        public IEnumerable<Atualizacao> ObterUltimaAtualizacaoPorChaveRegistroIndividual(string chaveRegistroIndividual)
        {
            var clienteSistema = _clienteRepository.ObterPorChaveRegistroIndividual(chaveRegistroIndividual);
            var atualizacao = clienteSistema == null ? null : _atualizacaoRepository.ObterUltimaAtualizacaoPorSistemaId(clienteSistema.SistemaId);
            return atualizacao == null ? Enumerable.Empty<Atualizacao>() : new[] { atualizacao };
        }

        public IEnumerable<Atualizacao> ObterTodos()
        {
            // Passes false to the repository's ObterTodos, while ObterTodosAtivos relies on its
            // default argument; how the two lists differ is decided in the repository.
            return _atualizacaoRepository.ObterTodos(false);
        }

        public IEnumerable<Atualizacao> ObterTodosAtivos()
        {
            return _atualizacaoRepository.ObterTodos();
        }

        public IEnumerable<Atualizacao> ObterUtimaAtualizacaoDeTodosSistemas()
        {
            return _atualizacaoRepository.ObterUltimaAtualizacaoDeTodosSistemas();
        }

        public Atualizacao ObterPorSistemaIdEVersao(int sistemaId, string versao)
        {
            return _atualizacaoRepository.ObterPorSistemaIdEVersao(sistemaId, versao);
        }

        /// <summary>
        /// Despite its name, returns the system's latest release, through the same repository call
        /// the key lookup uses.
        /// </summary>
        public Atualizacao ObterPorSistemaId(int sistemaId)
        {
            return _atualizacaoRepository.ObterUltimaAtualizacaoPorSistemaId(sistemaId);
        }

        public void Dispose()
        {
            _atualizacaoRepository.Dispose();
        }
    }
}
