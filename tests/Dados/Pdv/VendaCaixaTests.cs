using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
using QuateTor.Infra.CrossCutting.IoC;
using Xunit;

namespace QuateTor.Tests.Dados.Pdv
{
    public static class Caixa
    {
        public static FluxoCaixa Movimento(PdvFixture pdv, decimal valor, decimal? conferido = null, int formaPagamentoId = 1)
        {
            var fluxo = new FluxoCaixa { DataHora = DateTime.Now, Valor = valor, ValorConferido = conferido ?? valor, Pdv = pdv.Pdv, Operador = pdv.Operador };
            fluxo.FormaPagamento.FormaPagamentoId = formaPagamentoId;
            return fluxo;
        }

        public static void Abrir(PdvFixture pdv, decimal valor)
        {
            var caixa = CompositionRoot.Resolve<IFluxoCaixaService>();
            if (!caixa.ExisteCaixaAberto())
                Assert.True(caixa.AbirCaixa(Movimento(pdv, valor)).ValidationResult.IsValid);
        }
    }

    [Collection("Pdv")]
    public class VendaTests
    {
        private readonly PdvFixture _pdv;

        public VendaTests(PdvFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Venda_ComItemEPagamento_GravadaELidaDeVolta()
        {
            Caixa.Abrir(_pdv, 100);
            var venda = new Venda { Empresa = _pdv.Empresa, Operador = _pdv.Operador, Vendedor = _pdv.Operador, DataEmissao = DateTime.Now, PdvId = _pdv.Pdv.PdvId, Status = EnumVendaStatus.Aberto };
            venda.Emitente.Cnpj = _pdv.Empresa.Cnpj;
            venda.Emitente.RazaoSocial = _pdv.Empresa.RazaoSocial;
            venda.Emitente.NomeFantasia = _pdv.Empresa.NomeFantasia;
            venda.Emitente.InscricaoEstadual = _pdv.Empresa.InscricaoEstadual;
            venda.Emitente.RegimeTributario = _pdv.Empresa.Configuracao.RegimeTributario;
            venda.Emitente.Endereco.Logradouro = _pdv.Empresa.Endereco.Logradouro;
            venda.Emitente.Endereco.Bairro = _pdv.Empresa.Endereco.Bairro;
            venda.Emitente.Endereco.Municipio = _pdv.Empresa.Endereco.Municipio;
            venda.Emitente.Endereco.Cep = _pdv.Empresa.Endereco.Cep;
            venda = CompositionRoot.Resolve<IVendaService>().Incluir(venda);
            Assert.True(venda.VendaId > 0, string.Join("; ", venda.ValidationResult.Erros.Select(e => e.Message)));

            var produto = CompositionRoot.Resolve<IProdutoService>().ObterPorCodigo("10");
            var item = new VendaItem { Venda = venda, Produto = produto, Quantidade = 2, ValorUnitario = produto.ValorVenda, UnidadeMedida = produto.UnidadeMedida, Ativo = true };
            item.DefinirNcm(new VendaItemNcm { Codigo = produto.Ncm.Codigo, AliquotaNacionalFederal = produto.Ncm.AliquotaNacionalFederal, Versao = produto.Ncm.Versao });
            new CalculoImposto(item, venda.Empresa.Configuracao).ObterImposto();
            item = CompositionRoot.Resolve<IVendaItemService>().Incluir(item);
            Assert.True(item.ValidationResult.IsValid, string.Join("; ", item.ValidationResult.Erros.Select(e => e.Message)));
            venda.Itens.Add(item);

            var pagamento = new Pagamento { Venda = venda, Operador = _pdv.Operador, DataHora = DateTime.Now, ValorInformado = 60, ValorPago = 51.80m, ValorTroco = 8.20m, Status = EnumPagamentoStatus.Ativo };
            pagamento.FormaPagamento.FormaPagamentoId = 1;
            pagamento = CompositionRoot.Resolve<IPagamentoService>().Incluir(pagamento);
            Assert.True(pagamento.ValidationResult.IsValid, string.Join("; ", pagamento.ValidationResult.Erros.Select(e => e.Message)));

            var lida = CompositionRoot.Resolve<IVendaService>().ObterPorId(venda.VendaId);
            var itemLido = lida.Itens.Single();
            Assert.Equal("Arroz 5kg", itemLido.Produto.Descricao);
            Assert.Equal(51.80m, itemLido.ValorItem);
            Assert.Equal(5102, itemLido.Cfop);
            Assert.Equal(13.45m, itemLido.Ncm.AliquotaNacionalFederal);
            var pago = CompositionRoot.Resolve<IPagamentoService>().ObterPorVenda(venda.VendaId).Single();
            Assert.Equal(51.80m, pago.ValorPago);
            Assert.Equal(8.20m, pago.ValorTroco);
        }
    }

    public class CaixaTests : IClassFixture<PdvFixture>
    {
        private readonly PdvFixture _pdv;

        public CaixaTests(PdvFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Caixa_AbertoComSuprimentoSangriaEFechado()
        {
            var caixa = CompositionRoot.Resolve<IFluxoCaixaService>();
            Caixa.Abrir(_pdv, 100);
            Assert.Equal("Já Existe Caixa Aberto!", caixa.AbirCaixa(Caixa.Movimento(_pdv, 10)).ValidationResult.Erros.Single().Message);

            Assert.True(caixa.FazerSuprimentoCaixa(Caixa.Movimento(_pdv, 50)).ValidationResult.IsValid);
            var excessiva = caixa.FazerSangriaCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 1000, 150) }).Single();
            Assert.Contains(excessiva.ValidationResult.Erros, e => e.Message == "Valor Sangria não pode ser maior que valor Calculado!");
            Assert.True(caixa.FazerSangriaCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 30, 150) }).Single().ValidationResult.IsValid);

            var movimentos = caixa.ObterFluxoCaixaNaoUtilizadoNoFechamento().ToList();
            Assert.Equal(new[] { EnumTipoFluxoCaixa.Abertura, EnumTipoFluxoCaixa.Suprimento, EnumTipoFluxoCaixa.Sangria }, movimentos.Select(m => m.TipoFluxoCaixa).ToArray());

            Assert.True(caixa.FecharCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 120) }).Single().ValidationResult.IsValid);
            var fechamento = CompositionRoot.Resolve<IFluxoCaixaFechamentoService>().Incluir(new FluxoCaixaFechamento { Pdv = _pdv.Pdv, Operador = _pdv.Operador });

            Assert.Empty(caixa.ObterFluxoCaixaNaoUtilizadoNoFechamento());
            Assert.Equal(4, caixa.ObterPorFechamentoId(fechamento.FluxoCaixaFechamentoId).Count());
        }
    }
}
