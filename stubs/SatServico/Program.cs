// Stand-in for the SAT web service of the server PDV (an IIS application in the original system,
// not part of this project): a WCF host on this machine at the address given as argument (default
// http://localhost:8080/sat/satservservice.svc), answering the operations the PDV calls in remote
// SAT mode with the server's SAT: its database (ConexaoBancoDados.xml beside this program) and its
// device (the SAT stand-in), through the PDV's own SAT code (007).
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Newtonsoft.Json;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat.ConsultarSATs;
using QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais;
using QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas;

namespace SatServico
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface ISatServService
    {
        [OperationContract]
        DadosVenda EnviarDadosVenda(string venda, string versaoLayout, int enumVisualizarProduto);

        [OperationContract]
        CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv, string versaoLayout);

        [OperationContract]
        ConsultarSAT ConsultarSAT();

        [OperationContract]
        ConsultarStatusOperacional ConsultarStatusOperacional();
    }

    public class SatServService : ISatServService
    {
        private static QuateTor.Domain.Entities.Sats.Sat Sat()
        {
            return CompositionRoot.Resolve<ISatService>().ObterTodos().First();
        }

        private static int Sessao()
        {
            return CompositionRoot.Resolve<ISatSessaoService>().ObterNovaSessao();
        }

        /// <summary>The sale the PDV sends as JSON, emitted and stored as the PDV's local SAT does.</summary>
        public DadosVenda EnviarDadosVenda(string venda, string versaoLayout, int enumVisualizarProduto)
        {
            return new EnviaDadosVenda(CompositionRoot.Resolve<ISatService>(), CompositionRoot.Resolve<ICfeService>(), CompositionRoot.Resolve<ISatMensagemErroService>())
                .Enviar(Sessao(), JsonConvert.DeserializeObject<Venda>(venda), versaoLayout, "", Sat().TipoChamadaDll, (EnumVisualizarProduto)enumVisualizarProduto);
        }

        public CancelamentoSat CancelarUltimaVenda(long vendaId, int numeroPdv, string versaoLayout)
        {
            return new CancelandoSat(CompositionRoot.Resolve<ICfeService>(), Sat(), CompositionRoot.Resolve<ICfeCancelamentoService>(), CompositionRoot.Resolve<ISatMensagemErroService>())
                .Cancelar(Sessao(), vendaId, numeroPdv, "", versaoLayout);
        }

        public ConsultarSAT ConsultarSAT()
        {
            return ConsultandoSat.Consultar(Sessao(), "", Sat().TipoChamadaDll);
        }

        public ConsultarStatusOperacional ConsultarStatusOperacional()
        {
            var sat = Sat();
            return ConsultandoStatusOperacional.Consultar(Sessao(), sat.SatConfiguracao.CodigoAtivacao, "", sat.TipoChamadaDll);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            CompositionRoot.Wire(new NinjectModulo());
            QuateTor.Domain.ValueObjects.Geral.BancoDados.PreencherBds(CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Geral.IBDService>().ObterTodos());
            var endereco = args.Length > 0 ? args[0] : "http://localhost:8080/sat/satservservice.svc";
            var host = new ServiceHost(typeof(SatServService));
            host.AddServiceEndpoint(typeof(ISatServService), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, endereco);
            host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            Console.WriteLine("SatServService em " + endereco);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
