#pragma warning disable 1591

namespace QuateTor.UI.Comum.RegistroOnlineService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Informações do registro do QuateTor
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Registro", Namespace="http://schemas.datacontract.org/2004/07/AtualizadorService")]
    [System.SerializableAttribute()]
    public partial class Registro : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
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
    }
}

namespace QuateTor.UI.Comum.RegistroOnlineService {
    
    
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
}

#pragma warning restore 1591
