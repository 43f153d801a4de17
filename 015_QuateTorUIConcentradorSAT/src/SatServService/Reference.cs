namespace QuateTor.UI.ConcentradorSAT.SatServService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DadosVenda", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.EnvioDadosV" +
        "endas")]
    [System.SerializableAttribute()]
    public partial class DadosVenda : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArquivoCFeBase64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArquivoCFeBase64DecField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssinaturaQrCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CccccField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuateTor.UI.ConcentradorSAT.SatServService.ChaveCFe ChaveConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CpfCnpjValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EeeeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemSefazField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSessaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeStampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValorTotalCFeField;
        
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
        public string ArquivoCFeBase64 {
            get {
                return this.ArquivoCFeBase64Field;
            }
            set {
                if ((object.ReferenceEquals(this.ArquivoCFeBase64Field, value) != true)) {
                    this.ArquivoCFeBase64Field = value;
                    this.RaisePropertyChanged("ArquivoCFeBase64");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArquivoCFeBase64Dec {
            get {
                return this.ArquivoCFeBase64DecField;
            }
            set {
                if ((object.ReferenceEquals(this.ArquivoCFeBase64DecField, value) != true)) {
                    this.ArquivoCFeBase64DecField = value;
                    this.RaisePropertyChanged("ArquivoCFeBase64Dec");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssinaturaQrCode {
            get {
                return this.AssinaturaQrCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AssinaturaQrCodeField, value) != true)) {
                    this.AssinaturaQrCodeField = value;
                    this.RaisePropertyChanged("AssinaturaQrCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ccccc {
            get {
                return this.CccccField;
            }
            set {
                if ((object.ReferenceEquals(this.CccccField, value) != true)) {
                    this.CccccField = value;
                    this.RaisePropertyChanged("Ccccc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuateTor.UI.ConcentradorSAT.SatServService.ChaveCFe ChaveConsulta {
            get {
                return this.ChaveConsultaField;
            }
            set {
                if ((object.ReferenceEquals(this.ChaveConsultaField, value) != true)) {
                    this.ChaveConsultaField = value;
                    this.RaisePropertyChanged("ChaveConsulta");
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
        public string CpfCnpjValue {
            get {
                return this.CpfCnpjValueField;
            }
            set {
                if ((object.ReferenceEquals(this.CpfCnpjValueField, value) != true)) {
                    this.CpfCnpjValueField = value;
                    this.RaisePropertyChanged("CpfCnpjValue");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeStampField, value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValorTotalCFe {
            get {
                return this.ValorTotalCFeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValorTotalCFeField, value) != true)) {
                    this.ValorTotalCFeField = value;
                    this.RaisePropertyChanged("ValorTotalCFe");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChaveCFe", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat")]
    [System.SerializableAttribute()]
    public partial class ChaveCFe : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChaveField;
        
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
        public string Chave {
            get {
                return this.ChaveField;
            }
            set {
                if ((object.ReferenceEquals(this.ChaveField, value) != true)) {
                    this.ChaveField = value;
                    this.RaisePropertyChanged("Chave");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CancelamentoSat", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.Cancelamen" +
        "tos")]
    [System.SerializableAttribute()]
    public partial class CancelamentoSat : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArquivoCFeBase64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArquivoCFeBase64DecField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssinaturaAcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssinaturaQrCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CccccField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuateTor.UI.ConcentradorSAT.SatServService.ChaveCFe ChaveConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CnpjDestinatarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CnpjSoftwareHouseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CpfCnpjValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CpfDestinatarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EeeeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemSefazField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroCaixaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroSessaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeStampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValorTotalCFeField;
        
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
        public string ArquivoCFeBase64 {
            get {
                return this.ArquivoCFeBase64Field;
            }
            set {
                if ((object.ReferenceEquals(this.ArquivoCFeBase64Field, value) != true)) {
                    this.ArquivoCFeBase64Field = value;
                    this.RaisePropertyChanged("ArquivoCFeBase64");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArquivoCFeBase64Dec {
            get {
                return this.ArquivoCFeBase64DecField;
            }
            set {
                if ((object.ReferenceEquals(this.ArquivoCFeBase64DecField, value) != true)) {
                    this.ArquivoCFeBase64DecField = value;
                    this.RaisePropertyChanged("ArquivoCFeBase64Dec");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssinaturaAc {
            get {
                return this.AssinaturaAcField;
            }
            set {
                if ((object.ReferenceEquals(this.AssinaturaAcField, value) != true)) {
                    this.AssinaturaAcField = value;
                    this.RaisePropertyChanged("AssinaturaAc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssinaturaQrCode {
            get {
                return this.AssinaturaQrCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AssinaturaQrCodeField, value) != true)) {
                    this.AssinaturaQrCodeField = value;
                    this.RaisePropertyChanged("AssinaturaQrCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ccccc {
            get {
                return this.CccccField;
            }
            set {
                if ((object.ReferenceEquals(this.CccccField, value) != true)) {
                    this.CccccField = value;
                    this.RaisePropertyChanged("Ccccc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuateTor.UI.ConcentradorSAT.SatServService.ChaveCFe ChaveConsulta {
            get {
                return this.ChaveConsultaField;
            }
            set {
                if ((object.ReferenceEquals(this.ChaveConsultaField, value) != true)) {
                    this.ChaveConsultaField = value;
                    this.RaisePropertyChanged("ChaveConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CnpjDestinatario {
            get {
                return this.CnpjDestinatarioField;
            }
            set {
                if ((object.ReferenceEquals(this.CnpjDestinatarioField, value) != true)) {
                    this.CnpjDestinatarioField = value;
                    this.RaisePropertyChanged("CnpjDestinatario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CnpjSoftwareHouse {
            get {
                return this.CnpjSoftwareHouseField;
            }
            set {
                if ((object.ReferenceEquals(this.CnpjSoftwareHouseField, value) != true)) {
                    this.CnpjSoftwareHouseField = value;
                    this.RaisePropertyChanged("CnpjSoftwareHouse");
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
        public string CpfCnpjValue {
            get {
                return this.CpfCnpjValueField;
            }
            set {
                if ((object.ReferenceEquals(this.CpfCnpjValueField, value) != true)) {
                    this.CpfCnpjValueField = value;
                    this.RaisePropertyChanged("CpfCnpjValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CpfDestinatario {
            get {
                return this.CpfDestinatarioField;
            }
            set {
                if ((object.ReferenceEquals(this.CpfDestinatarioField, value) != true)) {
                    this.CpfDestinatarioField = value;
                    this.RaisePropertyChanged("CpfDestinatario");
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
        public string NumeroCaixa {
            get {
                return this.NumeroCaixaField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroCaixaField, value) != true)) {
                    this.NumeroCaixaField = value;
                    this.RaisePropertyChanged("NumeroCaixa");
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
        public string TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeStampField, value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValorTotalCFe {
            get {
                return this.ValorTotalCFeField;
            }
            set {
                if ((object.ReferenceEquals(this.ValorTotalCFeField, value) != true)) {
                    this.ValorTotalCFeField = value;
                    this.RaisePropertyChanged("ValorTotalCFe");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsultarSAT", Namespace="http://schemas.datacontract.org/2004/07/QuateTor.Infra.Xml.XmlSat.ConsultarSATs" +
        "")]
    [System.SerializableAttribute()]
    public partial class ConsultarSAT : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
