namespace QuateTor.UI.ConcentradorSAT.CfeServService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CfeServService.ICfeServicoService")]
    public interface ICfeServicoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterPorPeriodo", ReplyAction="http://tempuri.org/ICfeServicoService/ObterPorPeriodoResponse")]
        QuateTor.Domain.Entities.Sats.Cfe[] ObterPorPeriodo(System.DateTime dataInicial, System.DateTime dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterPorPeriodo", ReplyAction="http://tempuri.org/ICfeServicoService/ObterPorPeriodoResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Cfe[]> ObterPorPeriodoAsync(System.DateTime dataInicial, System.DateTime dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterXmlsPorPeriodo", ReplyAction="http://tempuri.org/ICfeServicoService/ObterXmlsPorPeriodoResponse")]
        QuateTor.Domain.Entities.Sats.CfeXml[] ObterXmlsPorPeriodo(System.DateTime dataInicial, System.DateTime dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterXmlsPorPeriodo", ReplyAction="http://tempuri.org/ICfeServicoService/ObterXmlsPorPeriodoResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.CfeXml[]> ObterXmlsPorPeriodoAsync(System.DateTime dataInicial, System.DateTime dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterPorVendaId", ReplyAction="http://tempuri.org/ICfeServicoService/ObterPorVendaIdResponse")]
        QuateTor.Domain.Entities.Sats.Cfe ObterPorVendaId(long vendaId, int pdvId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterPorVendaId", ReplyAction="http://tempuri.org/ICfeServicoService/ObterPorVendaIdResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Cfe> ObterPorVendaIdAsync(long vendaId, int pdvId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterQrCodeXml", ReplyAction="http://tempuri.org/ICfeServicoService/ObterQrCodeXmlResponse")]
        string ObterQrCodeXml(long cfeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICfeServicoService/ObterQrCodeXml", ReplyAction="http://tempuri.org/ICfeServicoService/ObterQrCodeXmlResponse")]
        System.Threading.Tasks.Task<string> ObterQrCodeXmlAsync(long cfeId);
    }
}

namespace QuateTor.UI.ConcentradorSAT.ImpressoraServService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ImpressoraServService.IImpressoraServService")]
    public interface IImpressoraServService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/Incluir", ReplyAction="http://tempuri.org/IImpressoraServService/IncluirResponse")]
        void Incluir(QuateTor.Domain.Entities.Impressoras.Impressora impressora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/Incluir", ReplyAction="http://tempuri.org/IImpressoraServService/IncluirResponse")]
        System.Threading.Tasks.Task IncluirAsync(QuateTor.Domain.Entities.Impressoras.Impressora impressora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/Alterar", ReplyAction="http://tempuri.org/IImpressoraServService/AlterarResponse")]
        void Alterar(QuateTor.Domain.Entities.Impressoras.Impressora impressora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/Alterar", ReplyAction="http://tempuri.org/IImpressoraServService/AlterarResponse")]
        System.Threading.Tasks.Task AlterarAsync(QuateTor.Domain.Entities.Impressoras.Impressora impressora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/ObterImpressora", ReplyAction="http://tempuri.org/IImpressoraServService/ObterImpressoraResponse")]
        QuateTor.Domain.Entities.Impressoras.Impressora ObterImpressora();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImpressoraServService/ObterImpressora", ReplyAction="http://tempuri.org/IImpressoraServService/ObterImpressoraResponse")]
        System.Threading.Tasks.Task<QuateTor.Domain.Entities.Impressoras.Impressora> ObterImpressoraAsync();
    }
}

namespace QuateTor.UI.ConcentradorSAT.SatServService {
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
        DadosVenda EnviarDadosVenda(string venda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/EnviarDadosVenda", ReplyAction="http://tempuri.org/ISatServService/EnviarDadosVendaResponse")]
        System.Threading.Tasks.Task<DadosVenda> EnviarDadosVendaAsync(string venda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/CancelarUltimaVenda", ReplyAction="http://tempuri.org/ISatServService/CancelarUltimaVendaResponse")]
        CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/CancelarUltimaVenda", ReplyAction="http://tempuri.org/ISatServService/CancelarUltimaVendaResponse")]
        System.Threading.Tasks.Task<CancelamentoSat> CancelarUltimaVendaAsync(long vendaId, int numeroPdv);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarSAT", ReplyAction="http://tempuri.org/ISatServService/ConsultarSATResponse")]
        ConsultarSAT ConsultarSAT();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarSAT", ReplyAction="http://tempuri.org/ISatServService/ConsultarSATResponse")]
        System.Threading.Tasks.Task<ConsultarSAT> ConsultarSATAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarStatusOperacional", ReplyAction="http://tempuri.org/ISatServService/ConsultarStatusOperacionalResponse")]
        ConsultarStatusOperacional ConsultarStatusOperacional();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/ConsultarStatusOperacional", ReplyAction="http://tempuri.org/ISatServService/ConsultarStatusOperacionalResponse")]
        System.Threading.Tasks.Task<ConsultarStatusOperacional> ConsultarStatusOperacionalAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/BloquearSat", ReplyAction="http://tempuri.org/ISatServService/BloquearSatResponse")]
        BloquearSat BloquearSat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/BloquearSat", ReplyAction="http://tempuri.org/ISatServService/BloquearSatResponse")]
        System.Threading.Tasks.Task<BloquearSat> BloquearSatAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/DesbloquearSat", ReplyAction="http://tempuri.org/ISatServService/DesbloquearSatResponse")]
        DesbloquearSat DesbloquearSat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISatServService/DesbloquearSat", ReplyAction="http://tempuri.org/ISatServService/DesbloquearSatResponse")]
        System.Threading.Tasks.Task<DesbloquearSat> DesbloquearSatAsync();
    }
}
