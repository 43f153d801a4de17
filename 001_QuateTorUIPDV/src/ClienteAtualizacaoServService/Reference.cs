namespace QuateTor.UI.PDV.ClienteAtualizacaoServService
{
    /// <summary>
    /// The update server's client service (the operation the PDV calls): reports the version
    /// installed for a registration key. The endpoint is configured in PDV.exe.config.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ClienteServService.IClienteServService")]
    public interface IClienteServService
    {
        System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password);
    }

    /// <summary>The operation as it goes on the wire; Mono's client gives no Task for a Task-returning operation without a result.</summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ClienteServService.IClienteServService")]
    public interface IClienteServServiceCanal
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistema", ReplyAction = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistemaResponse")]
        void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password);
    }

    public class ClienteServServiceClient : System.ServiceModel.ClientBase<IClienteServServiceCanal>, IClienteServService
    {
        public ClienteServServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public ClienteServServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password)
        {
            return System.Threading.Tasks.Task.Run(() => Channel.AlterarAtualizacaoDoSistema(versao, chaveRegistroIndividual, password));
        }
    }
}
