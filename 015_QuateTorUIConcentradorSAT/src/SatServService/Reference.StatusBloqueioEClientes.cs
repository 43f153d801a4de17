#pragma warning disable 1591

namespace QuateTor.UI.ConcentradorSAT.SatServService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsultarStatusOperacional", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionai" +
        "s")]
    public partial class ConsultarStatusOperacional : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CertEmissaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CertVencimentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DhAtualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DhCfeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DhUltimaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EeeeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstadoOperacionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanDns1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanDns2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanFwField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanIpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanMaskField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ListaFinalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ListaInicialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemSefazField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MtTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MtUsadaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NivelBaterialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSerieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSessaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusLanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipoLanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UltimoCfeSatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerLayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VerSbField;
        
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
        public string CertEmissao {
            get {
                return this.CertEmissaoField;
            }
            set {
                if ((object.ReferenceEquals(this.CertEmissaoField, value) != true)) {
                    this.CertEmissaoField = value;
                    this.RaisePropertyChanged("CertEmissao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertVencimento {
            get {
                return this.CertVencimentoField;
            }
            set {
                if ((object.ReferenceEquals(this.CertVencimentoField, value) != true)) {
                    this.CertVencimentoField = value;
                    this.RaisePropertyChanged("CertVencimento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cod {
            get {
                return this.CodField;
            }
            set {
                if ((object.ReferenceEquals(this.CodField, value) != true)) {
                    this.CodField = value;
                    this.RaisePropertyChanged("Cod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DhAtual {
            get {
                return this.DhAtualField;
            }
            set {
                if ((object.ReferenceEquals(this.DhAtualField, value) != true)) {
                    this.DhAtualField = value;
                    this.RaisePropertyChanged("DhAtual");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DhCfe {
            get {
                return this.DhCfeField;
            }
            set {
                if ((object.ReferenceEquals(this.DhCfeField, value) != true)) {
                    this.DhCfeField = value;
                    this.RaisePropertyChanged("DhCfe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DhUltima {
            get {
                return this.DhUltimaField;
            }
            set {
                if ((object.ReferenceEquals(this.DhUltimaField, value) != true)) {
                    this.DhUltimaField = value;
                    this.RaisePropertyChanged("DhUltima");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Eeeee {
            get {
                return this.EeeeeField;
            }
            set {
                if ((object.ReferenceEquals(this.EeeeeField, value) != true)) {
                    this.EeeeeField = value;
                    this.RaisePropertyChanged("Eeeee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstadoOperacional {
            get {
                return this.EstadoOperacionalField;
            }
            set {
                if ((object.ReferenceEquals(this.EstadoOperacionalField, value) != true)) {
                    this.EstadoOperacionalField = value;
                    this.RaisePropertyChanged("EstadoOperacional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanDns1 {
            get {
                return this.LanDns1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LanDns1Field, value) != true)) {
                    this.LanDns1Field = value;
                    this.RaisePropertyChanged("LanDns1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanDns2 {
            get {
                return this.LanDns2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LanDns2Field, value) != true)) {
                    this.LanDns2Field = value;
                    this.RaisePropertyChanged("LanDns2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanFw {
            get {
                return this.LanFwField;
            }
            set {
                if ((object.ReferenceEquals(this.LanFwField, value) != true)) {
                    this.LanFwField = value;
                    this.RaisePropertyChanged("LanFw");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanIp {
            get {
                return this.LanIpField;
            }
            set {
                if ((object.ReferenceEquals(this.LanIpField, value) != true)) {
                    this.LanIpField = value;
                    this.RaisePropertyChanged("LanIp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanMac {
            get {
                return this.LanMacField;
            }
            set {
                if ((object.ReferenceEquals(this.LanMacField, value) != true)) {
                    this.LanMacField = value;
                    this.RaisePropertyChanged("LanMac");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanMask {
            get {
                return this.LanMaskField;
            }
            set {
                if ((object.ReferenceEquals(this.LanMaskField, value) != true)) {
                    this.LanMaskField = value;
                    this.RaisePropertyChanged("LanMask");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListaFinal {
            get {
                return this.ListaFinalField;
            }
            set {
                if ((object.ReferenceEquals(this.ListaFinalField, value) != true)) {
                    this.ListaFinalField = value;
                    this.RaisePropertyChanged("ListaFinal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListaInicial {
            get {
                return this.ListaInicialField;
            }
            set {
                if ((object.ReferenceEquals(this.ListaInicialField, value) != true)) {
                    this.ListaInicialField = value;
                    this.RaisePropertyChanged("ListaInicial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem {
            get {
                return this.MensagemField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemField, value) != true)) {
                    this.MensagemField = value;
                    this.RaisePropertyChanged("Mensagem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensagemSefaz {
            get {
                return this.MensagemSefazField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemSefazField, value) != true)) {
                    this.MensagemSefazField = value;
                    this.RaisePropertyChanged("MensagemSefaz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MtTotal {
            get {
                return this.MtTotalField;
            }
            set {
                if ((object.ReferenceEquals(this.MtTotalField, value) != true)) {
                    this.MtTotalField = value;
                    this.RaisePropertyChanged("MtTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MtUsada {
            get {
                return this.MtUsadaField;
            }
            set {
                if ((object.ReferenceEquals(this.MtUsadaField, value) != true)) {
                    this.MtUsadaField = value;
                    this.RaisePropertyChanged("MtUsada");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NivelBaterial {
            get {
                return this.NivelBaterialField;
            }
            set {
                if ((object.ReferenceEquals(this.NivelBaterialField, value) != true)) {
                    this.NivelBaterialField = value;
                    this.RaisePropertyChanged("NivelBaterial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroSerie {
            get {
                return this.NumeroSerieField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroSerieField, value) != true)) {
                    this.NumeroSerieField = value;
                    this.RaisePropertyChanged("NumeroSerie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroSessao {
            get {
                return this.NumeroSessaoField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroSessaoField, value) != true)) {
                    this.NumeroSessaoField = value;
                    this.RaisePropertyChanged("NumeroSessao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusLan {
            get {
                return this.StatusLanField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusLanField, value) != true)) {
                    this.StatusLanField = value;
                    this.RaisePropertyChanged("StatusLan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoLan {
            get {
                return this.TipoLanField;
            }
            set {
                if ((object.ReferenceEquals(this.TipoLanField, value) != true)) {
                    this.TipoLanField = value;
                    this.RaisePropertyChanged("TipoLan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UltimoCfeSat {
            get {
                return this.UltimoCfeSatField;
            }
            set {
                if ((object.ReferenceEquals(this.UltimoCfeSatField, value) != true)) {
                    this.UltimoCfeSatField = value;
                    this.RaisePropertyChanged("UltimoCfeSat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerLayout {
            get {
                return this.VerLayoutField;
            }
            set {
                if ((object.ReferenceEquals(this.VerLayoutField, value) != true)) {
                    this.VerLayoutField = value;
                    this.RaisePropertyChanged("VerLayout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerSb {
            get {
                return this.VerSbField;
            }
            set {
                if ((object.ReferenceEquals(this.VerSbField, value) != true)) {
                    this.VerSbField = value;
                    this.RaisePropertyChanged("VerSb");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BloquearSat", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.BloquearSATs")]
    public partial class BloquearSat : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EeeeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemSefazField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSessaoField;
        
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
        public string Cod {
            get {
                return this.CodField;
            }
            set {
                if ((object.ReferenceEquals(this.CodField, value) != true)) {
                    this.CodField = value;
                    this.RaisePropertyChanged("Cod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Eeeee {
            get {
                return this.EeeeeField;
            }
            set {
                if ((object.ReferenceEquals(this.EeeeeField, value) != true)) {
                    this.EeeeeField = value;
                    this.RaisePropertyChanged("Eeeee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem {
            get {
                return this.MensagemField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemField, value) != true)) {
                    this.MensagemField = value;
                    this.RaisePropertyChanged("Mensagem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensagemSefaz {
            get {
                return this.MensagemSefazField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemSefazField, value) != true)) {
                    this.MensagemSefazField = value;
                    this.RaisePropertyChanged("MensagemSefaz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroSessao {
            get {
                return this.NumeroSessaoField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroSessaoField, value) != true)) {
                    this.NumeroSessaoField = value;
                    this.RaisePropertyChanged("NumeroSessao");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DesbloquearSat", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.DesbloquearSATs")]
    public partial class DesbloquearSat : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EeeeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemSefazField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSessaoField;
        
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
        public string Cod {
            get {
                return this.CodField;
            }
            set {
                if ((object.ReferenceEquals(this.CodField, value) != true)) {
                    this.CodField = value;
                    this.RaisePropertyChanged("Cod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Eeeee {
            get {
                return this.EeeeeField;
            }
            set {
                if ((object.ReferenceEquals(this.EeeeeField, value) != true)) {
                    this.EeeeeField = value;
                    this.RaisePropertyChanged("Eeeee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem {
            get {
                return this.MensagemField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemField, value) != true)) {
                    this.MensagemField = value;
                    this.RaisePropertyChanged("Mensagem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensagemSefaz {
            get {
                return this.MensagemSefazField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemSefazField, value) != true)) {
                    this.MensagemSefazField = value;
                    this.RaisePropertyChanged("MensagemSefaz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroSessao {
            get {
                return this.NumeroSessaoField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroSessaoField, value) != true)) {
                    this.NumeroSessaoField = value;
                    this.RaisePropertyChanged("NumeroSessao");
                }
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
}

#pragma warning restore 1591

namespace QuateTor.UI.ConcentradorSAT.SatServService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SatServServiceClient : System.ServiceModel.ClientBase<QuateTor.UI.ConcentradorSAT.SatServService.ISatServService>, QuateTor.UI.ConcentradorSAT.SatServService.ISatServService {
        
        public SatServServiceClient() {
        }
        
        public SatServServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SatServServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SatServServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SatServServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Salvar(QuateTor.Domain.Entities.Sats.Sat sat) {
            base.Channel.Salvar(sat);
        }
        
        public System.Threading.Tasks.Task SalvarAsync(QuateTor.Domain.Entities.Sats.Sat sat) {
            return base.Channel.SalvarAsync(sat);
        }
        
        public QuateTor.Domain.Entities.Sats.Sat ObterSat() {
            return base.Channel.ObterSat();
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Sat> ObterSatAsync() {
            return base.Channel.ObterSatAsync();
        }
        
        public QuateTor.Domain.Entities.Sats.SatMarca[] ObterSatMarcaTodos() {
            return base.Channel.ObterSatMarcaTodos();
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.SatMarca[]> ObterSatMarcaTodosAsync() {
            return base.Channel.ObterSatMarcaTodosAsync();
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.DadosVenda EnviarDadosVenda(string venda) {
            return base.Channel.EnviarDadosVenda(venda);
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.DadosVenda> EnviarDadosVendaAsync(string venda) {
            return base.Channel.EnviarDadosVendaAsync(venda);
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv) {
            return base.Channel.CancelarUltimaVenda(vendaId, numeroPdv);
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.CancelamentoSat> CancelarUltimaVendaAsync(long vendaId, int numeroPdv) {
            return base.Channel.CancelarUltimaVendaAsync(vendaId, numeroPdv);
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.ConsultarSAT ConsultarSAT() {
            return base.Channel.ConsultarSAT();
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.ConsultarSAT> ConsultarSATAsync() {
            return base.Channel.ConsultarSATAsync();
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.ConsultarStatusOperacional ConsultarStatusOperacional() {
            return base.Channel.ConsultarStatusOperacional();
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.ConsultarStatusOperacional> ConsultarStatusOperacionalAsync() {
            return base.Channel.ConsultarStatusOperacionalAsync();
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.BloquearSat BloquearSat() {
            return base.Channel.BloquearSat();
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.BloquearSat> BloquearSatAsync() {
            return base.Channel.BloquearSatAsync();
        }
        
        public QuateTor.UI.ConcentradorSAT.SatServService.DesbloquearSat DesbloquearSat() {
            return base.Channel.DesbloquearSat();
        }
        
        public System.Threading.Tasks.Task<QuateTor.UI.ConcentradorSAT.SatServService.DesbloquearSat> DesbloquearSatAsync() {
            return base.Channel.DesbloquearSatAsync();
        }
    }
}

namespace QuateTor.UI.ConcentradorSAT.ImpressoraServService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImpressoraServServiceClient : System.ServiceModel.ClientBase<QuateTor.UI.ConcentradorSAT.ImpressoraServService.IImpressoraServService>, QuateTor.UI.ConcentradorSAT.ImpressoraServService.IImpressoraServService {
        
        public ImpressoraServServiceClient() {
        }
        
        public ImpressoraServServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ImpressoraServServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImpressoraServServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ImpressoraServServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Incluir(QuateTor.Domain.Entities.Impressoras.Impressora impressora) {
            base.Channel.Incluir(impressora);
        }
        
        public System.Threading.Tasks.Task IncluirAsync(QuateTor.Domain.Entities.Impressoras.Impressora impressora) {
            return base.Channel.IncluirAsync(impressora);
        }
        
        public void Alterar(QuateTor.Domain.Entities.Impressoras.Impressora impressora) {
            base.Channel.Alterar(impressora);
        }
        
        public System.Threading.Tasks.Task AlterarAsync(QuateTor.Domain.Entities.Impressoras.Impressora impressora) {
            return base.Channel.AlterarAsync(impressora);
        }
        
        public QuateTor.Domain.Entities.Impressoras.Impressora ObterImpressora() {
            return base.Channel.ObterImpressora();
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Impressoras.Impressora> ObterImpressoraAsync() {
            return base.Channel.ObterImpressoraAsync();
        }
    }
}

namespace QuateTor.UI.ConcentradorSAT.CfeServService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CfeServicoServiceClient : System.ServiceModel.ClientBase<QuateTor.UI.ConcentradorSAT.CfeServService.ICfeServicoService>, QuateTor.UI.ConcentradorSAT.CfeServService.ICfeServicoService {
        
        public CfeServicoServiceClient() {
        }
        
        public CfeServicoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CfeServicoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CfeServicoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CfeServicoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public QuateTor.Domain.Entities.Sats.Cfe[] ObterPorPeriodo(System.DateTime dataInicial, System.DateTime dataFinal) {
            return base.Channel.ObterPorPeriodo(dataInicial, dataFinal);
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Cfe[]> ObterPorPeriodoAsync(System.DateTime dataInicial, System.DateTime dataFinal) {
            return base.Channel.ObterPorPeriodoAsync(dataInicial, dataFinal);
        }
        
        public QuateTor.Domain.Entities.Sats.CfeXml[] ObterXmlsPorPeriodo(System.DateTime dataInicial, System.DateTime dataFinal) {
            return base.Channel.ObterXmlsPorPeriodo(dataInicial, dataFinal);
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.CfeXml[]> ObterXmlsPorPeriodoAsync(System.DateTime dataInicial, System.DateTime dataFinal) {
            return base.Channel.ObterXmlsPorPeriodoAsync(dataInicial, dataFinal);
        }
        
        public QuateTor.Domain.Entities.Sats.Cfe ObterPorVendaId(long vendaId, int pdvId) {
            return base.Channel.ObterPorVendaId(vendaId, pdvId);
        }
        
        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Cfe> ObterPorVendaIdAsync(long vendaId, int pdvId) {
            return base.Channel.ObterPorVendaIdAsync(vendaId, pdvId);
        }
        
        public string ObterQrCodeXml(long cfeId) {
            return base.Channel.ObterQrCodeXml(cfeId);
        }
        
        public System.Threading.Tasks.Task<string> ObterQrCodeXmlAsync(long cfeId) {
            return base.Channel.ObterQrCodeXmlAsync(cfeId);
        }
    }
}
