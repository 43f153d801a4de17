namespace QuateTor.UI.ConfiguradorPDV.ClienteServService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ClienteServService.IClienteServService")]
    public interface IClienteServService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistema", ReplyAction="http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistemaResponse")]
        void AlterarAtualizacaoDoSistema(string versao, string chaveRegistroIndividual, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistema", ReplyAction="http://tempuri.org/IClienteServService/AlterarAtualizacaoDoSistemaResponse")]
        System.Threading.Tasks.Task AlterarAtualizacaoDoSistemaAsync(string versao, string chaveRegistroIndividual, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClienteServService/Incluir", ReplyAction="http://tempuri.org/IClienteServService/IncluirResponse")]
        QuateTor.UI.ConfiguradorPDV.ClienteServService.RetornoServico[] Incluir(QuateTor.UI.ConfiguradorPDV.ClienteServService.Cliente cliente, QuateTor.UI.ConfiguradorPDV.ClienteServService.ClienteSistema clienteSistema, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClienteServService/Incluir", ReplyAction="http://tempuri.org/IClienteServService/IncluirResponse")]
        System.Threading.Tasks.Task<QuateTor.UI.ConfiguradorPDV.ClienteServService.RetornoServico[]> IncluirAsync(QuateTor.UI.ConfiguradorPDV.ClienteServService.Cliente cliente, QuateTor.UI.ConfiguradorPDV.ClienteServService.ClienteSistema clienteSistema, string password);
    }
}
