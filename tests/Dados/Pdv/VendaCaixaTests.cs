/*
 * Caixa's helpers build cash movements, open the register only when none is open, and store a full
 * sale through the services: the sale, then one item with computed taxes, then its payment.
 * VendaTests belongs to the Pdv collection and reads such a sale back. CaixaTests has its own
 * PdvFixture and takes a register through opening, top-up, withdrawals and closing, then checks
 * which movements the closing record collects.
 */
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
            // The checked value defaults to the value itself; form of payment 1 is the default.
            var fluxo = new FluxoCaixa { DataHora = DateTime.Now, Valor = valor, ValorConferido = conferido ?? valor, Pdv = pdv.Pdv, Operador = pdv.Operador };
            fluxo.FormaPagamento.FormaPagamentoId = formaPagamentoId;
            return fluxo;
        }

        public static void Abrir(PdvFixture pdv, decimal valor)
        {
            var caixa = CompositionRoot.Resolve<IFluxoCaixaService>();
            // Repeated calls share the one open register, so several sales in a class do not fail
            // on a second opening.
            if (!caixa.ExisteCaixaAberto())
                Assert.True(caixa.AbirCaixa(Movimento(pdv, valor)).ValidationResult.IsValid);
        }

        /// <summary>
        /// A sale of two units of product 10 paid in cash, built and stored the way the sale
        /// screen does it.
        /// </summary>
        public static Venda Vender(PdvFixture pdv)
        {
            Abrir(pdv, 100);
            // An empty consumer CPF/CNPJ means a sale with no identified buyer.
            var venda = new Venda { Empresa = pdv.Empresa, Operador = pdv.Operador, Vendedor = pdv.Operador, DataEmissao = DateTime.Now, PdvId = pdv.Pdv.PdvId, Status = EnumVendaStatus.Aberto, ConsumidorCpfCnpj = "" };
            venda.Emitente.Cnpj = pdv.Empresa.Cnpj;
            venda.Emitente.RazaoSocial = pdv.Empresa.RazaoSocial;
            venda.Emitente.NomeFantasia = pdv.Empresa.NomeFantasia;
            venda.Emitente.InscricaoEstadual = pdv.Empresa.InscricaoEstadual;
            venda.Emitente.RegimeTributario = pdv.Empresa.Configuracao.RegimeTributario;
            venda.Emitente.Endereco.Logradouro = pdv.Empresa.Endereco.Logradouro;
            venda.Emitente.Endereco.Bairro = pdv.Empresa.Endereco.Bairro;
            venda.Emitente.Endereco.Municipio = pdv.Empresa.Endereco.Municipio;
            venda.Emitente.Endereco.Cep = pdv.Empresa.Endereco.Cep;
            // Incluir returns the stored sale; a positive id marks success, otherwise the message
            // lists the validation errors.
            venda = CompositionRoot.Resolve<IVendaService>().Incluir(venda);
            Assert.True(venda.VendaId > 0, string.Join("; ", venda.ValidationResult.Erros.Select(e => e.Message)));

            var produto = CompositionRoot.Resolve<IProdutoService>().ObterPorCodigo("10");
            // Two units at the product's sale price; VendaTests reads back 51.80 for the item,
            // which is 2 × 25.90.
            var item = new VendaItem { Venda = venda, Produto = produto, Quantidade = 2, ValorUnitario = produto.ValorVenda, UnidadeMedida = produto.UnidadeMedida, Ativo = true };
            item.DefinirNcm(new VendaItemNcm { Codigo = produto.Ncm.Codigo, AliquotaNacionalFederal = produto.Ncm.AliquotaNacionalFederal, Versao = produto.Ncm.Versao });
            // Taxes are computed for the item against the company's configuration before the item
            // is stored.
            new CalculoImposto(item, venda.Empresa.Configuracao).ObterImposto();
            item = CompositionRoot.Resolve<IVendaItemService>().Incluir(item);
            Assert.True(item.ValidationResult.IsValid, string.Join("; ", item.ValidationResult.Erros.Select(e => e.Message)));
            venda.Itens.Add(item);

            // Paid 51.80 for the two units, 60 handed over, change 8.20 = 60 − 51.80.
            var pagamento = new Pagamento { Venda = venda, Operador = pdv.Operador, DataHora = DateTime.Now, ValorInformado = 60, ValorPago = 51.80m, ValorTroco = 8.20m, Status = EnumPagamentoStatus.Ativo };
            pagamento.FormaPagamento.FormaPagamentoId = 1;
            pagamento = CompositionRoot.Resolve<IPagamentoService>().Incluir(pagamento);
            Assert.True(pagamento.ValidationResult.IsValid, string.Join("; ", pagamento.ValidationResult.Erros.Select(e => e.Message)));

            // Added only to the returned object, so callers see the payment without reading it
            // back.
            venda.Pagamentos.Add(pagamento);
            return venda;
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
            var venda = Caixa.Vender(_pdv);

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
            // A second opening while one is open is refused with exactly one error.
            Assert.Equal("Já Existe Caixa Aberto!", caixa.AbirCaixa(Caixa.Movimento(_pdv, 10)).ValidationResult.Erros.Single().Message);

            Assert.True(caixa.FazerSuprimentoCaixa(Caixa.Movimento(_pdv, 50)).ValidationResult.IsValid);
            // After opening with 100 and a top-up of 50 the register has taken in 150; a
            // withdrawal of 1000 exceeds that and is refused, while one of 30 passes.
            var excessiva = caixa.FazerSangriaCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 1000, 150) }).Single();
            Assert.Contains(excessiva.ValidationResult.Erros, e => e.Message == "Valor Sangria não pode ser maior que valor Calculado!");
            Assert.True(caixa.FazerSangriaCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 30, 150) }).Single().ValidationResult.IsValid);

            var movimentos = caixa.ObterFluxoCaixaNaoUtilizadoNoFechamento().ToList();
            // The refused withdrawal is not stored, so exactly three movements wait, in this
            // order.
            Assert.Equal(new[] { EnumTipoFluxoCaixa.Abertura, EnumTipoFluxoCaixa.Suprimento, EnumTipoFluxoCaixa.Sangria }, movimentos.Select(m => m.TipoFluxoCaixa).ToArray());

            // Closing with 120 = 100 + 50 − 30.
            Assert.True(caixa.FecharCaixa(new List<FluxoCaixa> { Caixa.Movimento(_pdv, 120) }).Single().ValidationResult.IsValid);
            var fechamento = CompositionRoot.Resolve<IFluxoCaixaFechamentoService>().Incluir(new FluxoCaixaFechamento { Pdv = _pdv.Pdv, Operador = _pdv.Operador });

            Assert.Empty(caixa.ObterFluxoCaixaNaoUtilizadoNoFechamento());
            // The closing record collects all four movements: opening, top-up, withdrawal and
            // closing; none are left over.
            Assert.Equal(4, caixa.ObterPorFechamentoId(fechamento.FluxoCaixaFechamentoId).Count());
        }
    }
}
