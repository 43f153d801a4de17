using QuateTor.Infra.Criptografia;
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.InfraData.Repository;
using Zenroren.AtualizadorOnline.Server.Services;

namespace Zenroren.AtualizadorOnline.Server.Wcf
{
    /// <summary>
    /// The update server's web service: calls without the programs' service password do nothing.
    /// </summary>
    public class ClienteServService : IClienteServService
    {
        /// <summary>
        /// Records the release of that version as the one the key's system now runs; a version
        /// that is not a released one of its system, or an unknown key, records nothing.
        /// </summary>
        public void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password)
        {
            if (password != Cripitrografia.PasswordWebService)
                return;
            var clienteRepository = new ClienteRepository();
            using (var clienteService = new ClienteService(clienteRepository))
            using (var atualizacaoService = new AtualizacaoService(new AtualizacaoRepository(), clienteRepository))
            {
                var clienteSistema = clienteService.ObterPorChaveRegistroIndividual(chaveRegistroIndividual);
                var atualizacao = clienteSistema == null ? null : atualizacaoService.ObterPorSistemaIdEVersao(clienteSistema.SistemaId, versao);
                if (atualizacao != null)
                    clienteService.AlterarAtualizacaoDoSistema(atualizacao.AtualizacaoId, clienteSistema.ClienteSistemaId);
            }
        }

        /// <summary>
        /// Registers the client by its CNPJ and its system by the registration key, both active;
        /// a known CNPJ or key is updated.
        /// </summary>
        public RetornoServico[] Incluir(Cliente cliente, ClienteSistema clienteSistema, string password)
        {
            if (password != Cripitrografia.PasswordWebService)
                return new[] { new RetornoServico { Sucesso = false, Mensagem = "Senha do serviço inválida!" } };
            using (var clienteService = new ClienteService(new ClienteRepository()))
            {
                var existente = clienteService.ObterPorCnpj(cliente.Cnpj);
                cliente.Ativo = true;
                if (existente == null)
                    cliente = clienteService.Incluir(cliente);
                else
                {
                    cliente.ClienteId = existente.ClienteId;
                    clienteService.Atualizar(cliente);
                }
                clienteSistema.Cliente = cliente;
                clienteSistema.Ativo = true;
                var sistemaExistente = clienteService.ObterPorChaveRegistroIndividual(clienteSistema.ChaveRegistroIndividual);
                if (sistemaExistente == null)
                    clienteService.IncluirClienteSistema(clienteSistema);
                else
                {
                    clienteSistema.ClienteSistemaId = sistemaExistente.ClienteSistemaId;
                    clienteService.AlterarClienteSistema(clienteSistema);
                }
            }
            return new[] { new RetornoServico { Sucesso = true, Mensagem = "Cliente registrado." } };
        }
    }
}
