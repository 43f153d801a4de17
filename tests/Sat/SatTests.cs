/*
 * Calls the SAT layer directly against the PDV database. SatFixture points the device's state file
 * and the printer folder at the fixture's folder through environment variables, which child
 * processes started later also inherit, then stores a brand and a SAT with its configuration. Each
 * test makes a sale through Caixa.Vender and emits it with Emitir, then checks the stored CFe, the
 * cancellation, the A4 PDF or the thermal printout.
 */
using System;
using System.IO;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Abertura;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.A4;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas;
using QuateTor.Infra.Xml.XmlSat.Sats.Leituras;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.Tests.Infra;
using Xunit;

namespace QuateTor.Tests.Sat
{
    /// <summary>A SAT set up as the Configurador stores it, in front of the device stand-in.</summary>
    public class SatFixture : PdvFixture
    {
        public SatFixture()
        {
            // These variables are set on this process, and processes it starts later inherit them,
            // including Sonda's.
            Environment.SetEnvironmentVariable("SAT_ESTADO", Path.Combine(Pasta, "sat-estado"));
            Environment.SetEnvironmentVariable("IMPRESSORA_PASTA", Pasta);
            CompositionRoot.Resolve<ISatMarcaService>().Salvar(new SatMarca { Descricao = "Stand-in", Ativo = true });
            var sat = new QuateTor.Domain.Entities.Sats.Sat { Descricao = "SAT 1", Modelo = "Stand-in", Serie = "900000001", Ativo = true, TipoChamadaDll = EnumTipoChamadaDll.stdcall };
            // The brand just saved is read back with Single, which requires it to be the only
            // brand in the database.
            sat.Marca = CompositionRoot.Resolve<ISatMarcaService>().ObterTodos().Single();
            sat.SatConfiguracao = new SatConfiguracao { CodigoAtivacao = "123456789", CodigoEmergencia = "123456789", CaminhoSalvarXml = Pasta, CnpjSoftwareHouse = "16716114000172", CnpjCliente = Empresa.Cnpj, AssinaturaAc = new string('A', 344) };
            // The SAT returned by Salvar is kept, so tests hold the stored copy.
            Sat = CompositionRoot.Resolve<ISatService>().Salvar(sat);
        }

        public QuateTor.Domain.Entities.Sats.Sat Sat { get; private set; }

        public DadosVenda Emitir(Domain.Entities.Vendas.Venda venda)
        {
            // Each call builds a new sender over the registered services. The layout version
            // "0.07" is the same one the supervisor fixture sets.
            return new EnviaDadosVenda(CompositionRoot.Resolve<ISatService>(), CompositionRoot.Resolve<ICfeService>(), CompositionRoot.Resolve<ISatMensagemErroService>())
                .Enviar(1, venda, "0.07", "", EnumTipoChamadaDll.stdcall, EnumVisualizarProduto.Codigo);
        }
    }

    public class SatTests : IClassFixture<SatFixture>
    {
        private readonly SatFixture _sat;

        public SatTests(SatFixture sat)
        {
            _sat = sat;
        }

        [Fact]
        public void Venda_EmitidaPeloSatGuardadaELida()
        {
            var venda = Caixa.Vender(_sat);

            var dados = _sat.Emitir(venda);

            // The emission must return 06000, and the stored CFe must carry the key, number and
            // total from its reply.
            Assert.Equal("06000", dados.Eeeee);
            var cfe = CompositionRoot.Resolve<ICfeService>().ObterPorVendaId(venda.VendaId, venda.PdvId);
            Assert.Equal(dados.ChaveConsulta.Chave, cfe.Chave);
            Assert.Equal(dados.ChaveConsulta.NumeroCFe, cfe.NumeroCfe);
            Assert.Equal(51.80m, cfe.ValorCfe);
            // The stored XML is parsed back, so the item, total and key come from what was saved
            // and not from the reply.
            var lido = CfeXmlLeitura.ObterCfe(CompositionRoot.Resolve<ICfeService>().ObterXmlsPorVendaId(venda.VendaId).Xml);
            Assert.Equal("ARROZ 5KG", lido.InfCfe.Det.Single().Prod.xProd);
            Assert.Equal(51.80m, lido.InfCfe.Total.vCFe);
            Assert.Equal(dados.ChaveConsulta.Chave, lido.InfCfe.id.Chave);
            // The XML file is also written under the Venda folder, in a year and month subfolder.
            Assert.True(File.Exists(Path.Combine(EstruturaCfe("Venda"), dados.ChaveConsulta.Chave + ".xml")));
        }

        [Fact]
        public void UltimaVenda_CanceladaNoSat()
        {
            var venda = Caixa.Vender(_sat);
            _sat.Emitir(venda);

            var cancelamento = new CancelandoSat(CompositionRoot.Resolve<ICfeService>(), _sat.Sat, CompositionRoot.Resolve<ICfeCancelamentoService>(), CompositionRoot.Resolve<ISatMensagemErroService>())
                .Cancelar(2, venda.VendaId, venda.PdvId, "", "0.07");

            // The first cancellation returns 07000 and stores the cancellation key on the CFe.
            Assert.Equal("07000", cancelamento.Eeeee);
            var cfe = CompositionRoot.Resolve<ICfeService>().ObterPorVendaId(venda.VendaId, venda.PdvId);
            Assert.Equal(EnumCfeStatus.Cancelado, cfe.Status);
            Assert.Equal(cancelamento.ChaveConsulta.Chave, cfe.ChaveCancelamento);
            // Cancelling the same sale again returns 00000 instead of the first call's 07000.
            Assert.Equal("00000", new CancelandoSat(CompositionRoot.Resolve<ICfeService>(), _sat.Sat, CompositionRoot.Resolve<ICfeCancelamentoService>(), CompositionRoot.Resolve<ISatMensagemErroService>())
                .Cancelar(3, venda.VendaId, venda.PdvId, "", "0.07").Eeeee);
        }

        [Fact]
        public void Cfe_ImpressoEmPdfA4()
        {
            var venda = Caixa.Vender(_sat);
            var cfe = CfeXmlLeitura.ObterCfe(_sat.Emitir(venda).ArquivoCFeBase64Dec);

            // After writing the file the layout hands it to a viewer, which Mono cannot do for a
            // document that is not a program.
            Assert.Throws<System.ComponentModel.Win32Exception>(() => ModeloVendaA4_01.GerarPDF(cfe, CompositionRoot.Resolve<IFormaPagamentoService>().ObterTodos(), _sat.Pasta, "Caixa Um"));

            // The PDF is found under Relatorios/CFE in year and month subfolders, named by the CFe
            // key with an upper-case extension.
            var pdf = File.ReadAllBytes(Path.Combine(_sat.Pasta, "Relatorios", "CFE", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), cfe.InfCfe.id.Chave + ".PDF"));
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            // Besides the %PDF header, the file must be larger than 2000 bytes.
            Assert.True(pdf.Length > 2000);
        }

        [Fact]
        public void CupomEAbertura_ImpressosNaImpressoraTermica()
        {
            var impressora = ImpressoraConfiguracaoTermica();
            var venda = Caixa.Vender(_sat);
            var cfe = CfeXmlLeitura.ObterCfe(_sat.Emitir(venda).ArquivoCFeBase64Dec);

            ModeloVenda01.Imprimir(impressora, cfe, CompositionRoot.Resolve<IFormaPagamentoService>().ObterTodos(), "Caixa Um", false);
            ModeloAbertura01.Imprimir(impressora, Caixa.Movimento(_sat, 100), _sat.Empresa.RazaoSocial);

            // The file name follows the printer name termica given in
            // ImpressoraConfiguracaoTermica, and it is read as code page 1252.
            var impresso = File.ReadAllText(Path.Combine(_sat.Pasta, "termica.prn"), System.Text.Encoding.GetEncoding(1252));
            Assert.Contains("CUPOM FISCAL ELETRONICO - SAT", impresso);
            Assert.Contains("ARROZ 5KG", impresso);
            Assert.Contains("RELAT", impresso);
        }

        private static QuateTor.Domain.Interfaces.IImpressora ImpressoraConfiguracaoTermica()
        {
            // Replaces the printer that ImpressoraConfiguracao holds with an Elgin i9 named
            // termica, and ObterImpressora then returns it.
            new ImpressoraConfiguracao(new Impressora { NomeFabricante = "Elgin", ModeloImpressora = "i9", NomeImpressora = "termica" });
            return ImpressoraConfiguracao.ObterImpressora();
        }

        private string EstruturaCfe(string tipo)
        {
            // The path is built from today's year and month, in the same form as the folders the
            // SAT layer writes.
            return Path.Combine(_sat.Pasta, tipo, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"));
        }
    }
}
