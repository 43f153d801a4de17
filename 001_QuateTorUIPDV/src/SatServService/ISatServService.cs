namespace QuateTor.UI.PDV.SatServService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SatServService.ISatServService")]
    public interface ISatServService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/Salvar", ReplyAction="http://tempuri.org/ISatServService/SalvarResponse")]
        void Salvar(QuateTor.Domain.Entities.Sats.Sat sat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/Salvar", ReplyAction="http://tempuri.org/ISatServService/SalvarResponse")]
        System.Threading.Tasks.Task SalvarAsync(QuateTor.Domain.Entities.Sats.Sat sat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ObterSat", ReplyAction="http://tempuri.org/ISatServService/ObterSatResponse")]
        QuateTor.Domain.Entities.Sats.Sat ObterSat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ObterSat", ReplyAction="http://tempuri.org/ISatServService/ObterSatResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Sat> ObterSatAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ObterSatMarcaTodos", ReplyAction="http://tempuri.org/ISatServService/ObterSatMarcaTodosResponse")]
        QuateTor.Domain.Entities.Sats.SatMarca[] ObterSatMarcaTodos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ObterSatMarcaTodos", ReplyAction="http://tempuri.org/ISatServService/ObterSatMarcaTodosResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.SatMarca[]> ObterSatMarcaTodosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/EnviarDadosVenda", ReplyAction="http://tempuri.org/ISatServService/EnviarDadosVendaResponse")]
        QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas.DadosVenda EnviarDadosVenda(string venda, string versaoLayout, int enumVisualizarProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/EnviarDadosVenda", ReplyAction="http://tempuri.org/ISatServService/EnviarDadosVendaResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas.DadosVenda> EnviarDadosVendaAsync(string venda, string versaoLayout, int enumVisualizarProduto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/CancelarUltimaVenda", ReplyAction="http://tempuri.org/ISatServService/CancelarUltimaVendaResponse")]
        QuateTor.Infra.Xml.XmlSat.Cancelamentos.CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv, string versaoLayout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/CancelarUltimaVenda", ReplyAction="http://tempuri.org/ISatServService/CancelarUltimaVendaResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.Cancelamentos.CancelamentoSat> CancelarUltimaVendaAsync(long vendaId, int numeroPdv, string versaoLayout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarSAT", ReplyAction="http://tempuri.org/ISatServService/ConsultarSATResponse")]
        QuateTor.Infra.Xml.XmlSat.ConsultarSATs.ConsultarSAT ConsultarSAT();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarSAT", ReplyAction="http://tempuri.org/ISatServService/ConsultarSATResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.ConsultarSATs.ConsultarSAT> ConsultarSATAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarStatusOperacional", ReplyAction="http://tempuri.org/ISatServService/ConsultarStatusOperacionalResponse")]
        QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais.ConsultarStatusOperacional ConsultarStatusOperacional();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarStatusOperacional", ReplyAction="http://tempuri.org/ISatServService/ConsultarStatusOperacionalResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais.ConsultarStatusOperacional> ConsultarStatusOperacionalAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/BloquearSat", ReplyAction="http://tempuri.org/ISatServService/BloquearSatResponse")]
        QuateTor.Infra.Xml.XmlSat.BloquearSATs.BloquearSat BloquearSat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/BloquearSat", ReplyAction="http://tempuri.org/ISatServService/BloquearSatResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.BloquearSATs.BloquearSat> BloquearSatAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/DesbloquearSat", ReplyAction="http://tempuri.org/ISatServService/DesbloquearSatResponse")]
        QuateTor.Infra.Xml.XmlSat.DesbloquearSATs.DesbloquearSat DesbloquearSat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/DesbloquearSat", ReplyAction="http://tempuri.org/ISatServService/DesbloquearSatResponse")]
        System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.DesbloquearSATs.DesbloquearSat> DesbloquearSatAsync();
    }
}
