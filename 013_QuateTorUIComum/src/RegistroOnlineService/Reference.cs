namespace QuateTor.UI.Comum.RegistroOnlineService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Registro", Namespace="http://schemas.datacontract.org/2004/07/Zenroren.RegistroOnline.BI.Domain")]
    public class Registro : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChaveRegistroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SistemaNomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClienteIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DataExpiracaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSerieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QuantidadeCaixaAtivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QuantidadeOperadorAtivoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChaveRegistro {
            get {
                return this.ChaveRegistroField;
            }
            set {
                if ((object.ReferenceEquals(this.ChaveRegistroField, value) != true)) {
                    this.ChaveRegistroField = value;
                    this.RaisePropertyChanged("ChaveRegistro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SistemaNome {
            get {
                return this.SistemaNomeField;
            }
            set {
                if ((object.ReferenceEquals(this.SistemaNomeField, value) != true)) {
                    this.SistemaNomeField = value;
                    this.RaisePropertyChanged("SistemaNome");
                }
            }
        }
        
        /// <summary>
        /// ID do cliente
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClienteID {
            get {
                return this.ClienteIDField;
            }
            set {
                this.ClienteIDField = value;
            }
        }
        
        /// <summary>
        /// Data Expiração do Registro
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataExpiracao {
            get {
                return this.DataExpiracaoField;
            }
            set {
                this.DataExpiracaoField = value;
            }
        }
        
        /// <summary>
        /// Número Série usado para registrar o QuateTor
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroSerie {
            get {
                return this.NumeroSerieField;
            }
            set {
                this.NumeroSerieField = value;
            }
        }
        
        /// <summary>
        /// Quantidade Caixa que pode usar o QuateTor neste Registro
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuantidadeCaixaAtivo {
            get {
                return this.QuantidadeCaixaAtivoField;
            }
            set {
                this.QuantidadeCaixaAtivoField = value;
            }
        }
        
        /// <summary>
        /// Quantidade Operador que pode usar o QuateTor neste Registro
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuantidadeOperadorAtivo {
            get {
                return this.QuantidadeOperadorAtivoField;
            }
            set {
                this.QuantidadeOperadorAtivoField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Interface dos metodos que trabalham no serviço web
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RegistroOnlineService.IRegistro")]
    public interface IRegistro {
        
        /// <summary>
        /// Retorna registros inscrito no modulo ativo
        /// </summary>
        /// <param name="zenrorenId">ID do zenroren no código interno do ERP ZENROREN</param>
        /// <param name="password">Senha de acesso</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistro/ObterRegistros", ReplyAction="http://tempuri.org/IRegistro/ObterRegistrosResponse")]
        QuateTor.UI.Comum.RegistroOnlineService.Registro[] ObterRegistros(int zenrorenId, int clienteId, string password);
        
        /// <summary>
        /// Retorna registros inscrito no modulo ativo
        /// </summary>
        /// <param name="zenrorenId">ID do zenroren no código interno do ERP ZENROREN</param>
        /// <param name="password">Senha de acesso</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistro/ObterRegistros", ReplyAction="http://tempuri.org/IRegistro/ObterRegistrosResponse")]
        System.Threading.Tasks.Task<QuateTor.UI.Comum.RegistroOnlineService.Registro[]> ObterRegistrosAsync(int zenrorenId, int clienteId, string password);
        
        /// <summary>
        /// Verificar se o serviço está online
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistro/ServicoEstaOnline", ReplyAction="http://tempuri.org/IRegistro/ServicoEstaOnlineResponse")]
        bool ServicoEstaOnline();
        
        /// <summary>
        /// Verificar se o serviço está online
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistro/ServicoEstaOnline", ReplyAction="http://tempuri.org/IRegistro/ServicoEstaOnlineResponse")]
        System.Threading.Tasks.Task<bool> ServicoEstaOnlineAsync();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RegistroClient : System.ServiceModel.ClientBase<QuateTor.UI.Comum.RegistroOnlineService.IRegistro>, QuateTor.UI.Comum.RegistroOnlineService.IRegistro {
        
        public RegistroClient() {
        }
        
        public RegistroClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RegistroClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegistroClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RegistroClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public QuateTor.UI.Comum.RegistroOnlineService.Registro[] ObterRegistros(int zenrorenId, int clienteId, string password) {
            return base.Channel.ObterRegistros(zenrorenId, clienteId, password);
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.Comum.RegistroOnlineService.Registro[]> ObterRegistrosAsync(int zenrorenId, int clienteId, string password) {
            return base.Channel.ObterRegistrosAsync(zenrorenId, clienteId, password);
        }
        
        public bool ServicoEstaOnline() {
            return base.Channel.ServicoEstaOnline();
        }
        
        public System.Threading.Tasks.Task<bool> ServicoEstaOnlineAsync() {
            return base.Channel.ServicoEstaOnlineAsync();
        }
    }
}
