/*
 * Client-side proxy for the update server's ClienteServService. The data contracts carry the Name
 * and Namespace that the server's serializer uses, so values match its domain types on the wire.
 * IClienteServServiceCanal is the channel contract that ClientBase builds.
 * ClienteServServiceClient exposes each operation in both blocking and Task form: Incluir waits on
 * the channel's task, while AlterarAtualizacaoDoSistemaAsync wraps the blocking channel call in a
 * task.
 */
namespace QuateTor.UI.ConfiguradorPDV.ClienteServService
{
    using System.Runtime.Serialization;

    /// <summary>The customer (company) as the update server stores it.</summary>
    [DataContract(Name = "Cliente", Namespace = "http://schemas.datacontract.org/2004/07/Zenroren.AtualizadorOnline.Server.Domain")]
    public class Cliente
    {
        [DataMember] public int ClienteId { get; set; }
        [DataMember] public string RazaoSocial { get; set; }
        [DataMember] public string Cnpj { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public bool Ativo { get; set; }
    }

    /// <summary>One installation of a system for a customer, keyed by its registration key.</summary>
    [DataContract(Name = "ClienteSistema", Namespace = "http://schemas.datacontract.org/2004/07/Zenroren.AtualizadorOnline.Server.Domain")]
    public class ClienteSistema
    {
        [DataMember] public int ClienteSistemaId { get; set; }
        [DataMember] public Sistema Sistema { get; set; }
        [DataMember] public string ChaveRegistroIndividual { get; set; }
        [DataMember] public string Observacao { get; set; }
        [DataMember] public bool Ativo { get; set; }
    }

    /// <summary>
    /// The system an installation belongs to. Like the other contracts, its Name and Namespace must
    /// match the server's or its fields will not be read.
    /// </summary>
    [DataContract(Name = "Sistema", Namespace = "http://schemas.datacontract.org/2004/07/Zenroren.AtualizadorOnline.Server.Domain")]
    public class Sistema
    {
        [DataMember] public int SistemaId { get; set; }
        [DataMember] public string Nome { get; set; }
    }

    /// <summary>What the server says of one step of a call.</summary>
    [DataContract(Name = "RetornoServico", Namespace = "http://schemas.datacontract.org/2004/07/Zenroren.AtualizadorOnline.Server.Domain")]
    public class RetornoServico
    {
        [DataMember] public bool Sucesso { get; set; }
        [DataMember] public string Mensagem { get; set; }
    }

    /// <summary>
    /// The service's operations as they go on the wire: Mono's client builds one operation per
    /// method and gives no Task for a Task-returning operation without a result, so
    /// IClienteServService's pairs are sent through these, named as the service names them.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ClienteServService.IClienteServService")]
    public interface IClienteServServiceCanal
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistema", ReplyAction = "http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistemaResponse")]
        void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password);

        /// <summary>
        /// Name = "Incluir" sends this Async-suffixed method as the server's Incluir operation, not
        /// as a separate IncluirAsync operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Incluir", Action = "http://tempuri.org/IClienteServService/Incluir", ReplyAction = "http://tempuri.org/IClienteServService/IncluirResponse")]
        System.Threading.Tasks.Task<RetornoServico[]> IncluirAsync(Cliente cliente, ClienteSistema clienteSistema, string password);
    }

    /// <summary>Client of the update server's ClienteServService.</summary>
    public class ClienteServServiceClient : System.ServiceModel.ClientBase<IClienteServServiceCanal>, IClienteServService
    {
        public ClienteServServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Takes the binding from the named endpoint in the .config and the address from
        /// remoteAddress instead.
        /// </summary>
        public ClienteServServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ClienteServServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password)
        {
            Channel.AlterarAtualizacaoDoSistema(versao, chaveRegistroIndividual, password);
        }

        public System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password)
        {
            // Runs the blocking channel call on a thread-pool thread. The task completes when the
            // reply arrives, and a failed call faults the task.
            return System.Threading.Tasks.Task.Run(() => Channel.AlterarAtualizacaoDoSistema(versao, chaveRegistroIndividual, password));
        }

        public RetornoServico[] Incluir(Cliente cliente, ClienteSistema clienteSistema, string password)
        {
            // Blocks until the server answers. A failed call comes out of Result wrapped in an
            // AggregateException, not as the original exception.
            return Channel.IncluirAsync(cliente, clienteSistema, password).Result;
        }

        public System.Threading.Tasks.Task<RetornoServico[]> IncluirAsync(Cliente cliente, ClienteSistema clienteSistema, string password)
        {
            // Returns the channel's task unchanged, so the caller awaits the server's reply
            // directly.
            return Channel.IncluirAsync(cliente, clienteSistema, password);
        }
    }
}
