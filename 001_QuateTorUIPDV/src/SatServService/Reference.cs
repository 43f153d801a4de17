/*
 * Forwards the SAT operations a PDV uses to the service through the channel that ClientBase opens:
 * saving and reading the SAT record, listing brands, sending a sale, cancelling the last sale,
 * querying the device and its operational status, and blocking and unblocking it. Each operation
 * comes as a blocking call and a Task-returning call. Each body passes its arguments unchanged to
 * the matching operation on Channel and returns that result. The client keeps no state of its own
 * beyond that channel.
 */
namespace QuateTor.UI.PDV.SatServService
{
    /// <summary>
    /// Client of the SAT web service (ISatServService) that a PDV transmitting remotely calls; the
    /// endpoint is configured in PDV.exe.config.
    /// </summary>
    public class SatServServiceClient : System.ServiceModel.ClientBase<ISatServService>, ISatServService
    {
        /// <summary>
        /// With no arguments, the base constructor takes this contract's endpoint from the
        /// application's configuration file.
        /// </summary>
        public SatServServiceClient()
        {
        }

        /// <summary>
        /// The named configuration entry supplies the binding and behaviours, and remoteAddress
        /// replaces the address written in that entry, so one entry can reach another server.
        /// </summary>
        public SatServServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Builds the client from code alone, without reading any configuration entry.
        /// </summary>
        public SatServServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public void Salvar(QuateTor.Domain.Entities.Sats.Sat sat)
        {
            Channel.Salvar(sat);
        }

        public System.Threading.Tasks.Task SalvarAsync(QuateTor.Domain.Entities.Sats.Sat sat)
        {
            // The channel's own task is returned as is, not wrapped in Task.Run, so a service
            // fault surfaces when the caller awaits it rather than here.
            return Channel.SalvarAsync(sat);
        }

        public QuateTor.Domain.Entities.Sats.Sat ObterSat()
        {
            return Channel.ObterSat();
        }

        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.Sat> ObterSatAsync()
        {
            return Channel.ObterSatAsync();
        }

        public QuateTor.Domain.Entities.Sats.SatMarca[] ObterSatMarcaTodos()
        {
            return Channel.ObterSatMarcaTodos();
        }

        public System.Threading.Tasks.Task<QuateTor.Domain.Entities.Sats.SatMarca[]> ObterSatMarcaTodosAsync()
        {
            return Channel.ObterSatMarcaTodosAsync();
        }

        /// <summary>
        /// The sale goes out as the string in venda, together with the layout version and the
        /// integer flag, and the reply comes back deserialized as a DadosVenda.
        /// </summary>
        public QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas.DadosVenda EnviarDadosVenda(string venda, string versaoLayout, int enumVisualizarProduto)
        {
            return Channel.EnviarDadosVenda(venda, versaoLayout, enumVisualizarProduto);
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas.DadosVenda> EnviarDadosVendaAsync(string venda, string versaoLayout, int enumVisualizarProduto)
        {
            return Channel.EnviarDadosVendaAsync(venda, versaoLayout, enumVisualizarProduto);
        }

        /// <summary>
        /// Only the sale id, the PDV number and the layout version are sent, and the service's
        /// reply is returned unchanged as a CancelamentoSat.
        /// </summary>
        public QuateTor.Infra.Xml.XmlSat.Cancelamentos.CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv, string versaoLayout)
        {
            return Channel.CancelarUltimaVenda(vendaId, numeroPdv, versaoLayout);
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.Cancelamentos.CancelamentoSat> CancelarUltimaVendaAsync(long vendaId, int numeroPdv, string versaoLayout)
        {
            return Channel.CancelarUltimaVendaAsync(vendaId, numeroPdv, versaoLayout);
        }

        public QuateTor.Infra.Xml.XmlSat.ConsultarSATs.ConsultarSAT ConsultarSAT()
        {
            return Channel.ConsultarSAT();
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.ConsultarSATs.ConsultarSAT> ConsultarSATAsync()
        {
            return Channel.ConsultarSATAsync();
        }

        public QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais.ConsultarStatusOperacional ConsultarStatusOperacional()
        {
            return Channel.ConsultarStatusOperacional();
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais.ConsultarStatusOperacional> ConsultarStatusOperacionalAsync()
        {
            return Channel.ConsultarStatusOperacionalAsync();
        }

        /// <summary>
        /// Sends no arguments, and the service's reply for the device is returned unchanged.
        /// </summary>
        public QuateTor.Infra.Xml.XmlSat.BloquearSATs.BloquearSat BloquearSat()
        {
            return Channel.BloquearSat();
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.BloquearSATs.BloquearSat> BloquearSatAsync()
        {
            return Channel.BloquearSatAsync();
        }

        public QuateTor.Infra.Xml.XmlSat.DesbloquearSATs.DesbloquearSat DesbloquearSat()
        {
            return Channel.DesbloquearSat();
        }

        public System.Threading.Tasks.Task<QuateTor.Infra.Xml.XmlSat.DesbloquearSATs.DesbloquearSat> DesbloquearSatAsync()
        {
            return Channel.DesbloquearSatAsync();
        }
    }
}
