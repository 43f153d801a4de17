namespace QuateTor.UI.PDV.ClienteAtualizacaoServService
{
    /// <summary>
    /// The update server's client service (the operation the PDV calls): reports the version
    /// installed for a registration key. The endpoint is configured in PDV.exe.config.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ClienteServService.IClienteServService")]
    public interface IClienteServService
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistema", ReplyAction = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistemaResponse")]
        System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password);
    }

    public class ClienteServServiceClient : System.ServiceModel.ClientBase<IClienteServService>, IClienteServService
    {
        public ClienteServServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password)
        {
            return Channel.AlterarAtualizacaoDoSistemaAsync(versao, chaveRegistroIndividual, password);
        }
    }
}
