using System.ServiceModel;
using Zenroren.AtualizadorOnline.Server.Domain;

namespace Zenroren.AtualizadorOnline.Server.Wcf
{
    /// <summary>
    /// The web service the Configurador and the PDV call: a client's system registered by its
    /// registration key, and the version a system reports it runs.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface IClienteServService
    {
        [OperationContract]
        void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password);

        [OperationContract]
        RetornoServico[] Incluir(Cliente cliente, ClienteSistema clienteSistema, string password);
    }
}
