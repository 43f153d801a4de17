/*
 * Builds sale items in code and runs them through CalculoImposto to check ICMS, PIS, COFINS, CFOP
 * and gross value. Item sets up the product, the company configuration and the PIS/COFINS rates,
 * and the validation tests use it too. Calcular runs the calculator on that item and its company
 * configuration. Each test changes the defaults before calculating, or checks that bad codes make
 * the calculation throw.
 */
using System;
using System.Linq;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
using Xunit;

namespace QuateTor.Tests.Dominio
{
    /// <summary>Item taxes as the sale screen computes them, through CalculoImposto.</summary>
    public class ImpostoTests
    {
        /// <summary>
        /// Defaults are two units at 50, so the gross value is 100. The configuration is SAT with
        /// an 18% ICMS rate, PIS 1.65% and COFINS 7.6%. CST and CSOSN come from the arguments.
        /// </summary>
        public static VendaItem Item(EnumRegimeTributario regime, string cst, string csosn = "102", decimal quantidade = 2, decimal valorUnitario = 50)
        {
            var item = new VendaItem { Quantidade = quantidade, ValorUnitario = valorUnitario, Ativo = true };
            item.Venda.Empresa.Configuracao.RegimeTributario = regime;
            item.Venda.Empresa.Configuracao.TipoTransmissaoSefaz = EnumTipoTransmissaoSefaz.SAT;
            item.Produto.CstIcms = cst;
            item.Produto.AliquotaIcms = 18;
            item.Produto.CstPisCofins = "01";
            item.Produto.AliquotaPis = 1.65m;
            item.Produto.AliquotaCofins = 7.6m;
            item.Produto.Irpj = EnumProdutoIrpj.Venda;
            item.Produto.DefinirOrigem(new ProdutoOrigem { ProdutoOrigemId = "0" });
            item.Produto.DefinirCsosn(new Csosn { CsosnId = csosn });
            // The item's PIS and COFINS rates are copied from the product here, so the calculator
            // finds them on the item itself.
            item.Imposto.Pis.AliquotaPercetual = item.Produto.AliquotaPis;
            item.Imposto.Cofins.AliquotaPercetual = item.Produto.AliquotaCofins;
            return item;
        }

        private static VendaItem Calcular(VendaItem item)
        {
            // Single() fails the test unless the calculator returns exactly one item for the
            // single item given.
            return new CalculoImposto(item, item.Venda.Empresa.Configuracao).ObterImposto().Single();
        }

        [Fact]
        public void RegimeNormal_Cst00_TributaOValorDoItem()
        {
            // Traced: base 2 × 50 = 100, ICMS 18% of 100 = 18, PIS 1.65% of 100 = 1.65, COFINS
            // 7.6% of 100 = 7.6.
            var item = Calcular(Item(EnumRegimeTributario.RegimeNormal, "00"));

            Assert.Equal(100m, item.Imposto.Icms.ValorBaseDeCalculo);
            Assert.Equal(18m, item.Imposto.Icms.ValorImpostoDevido);
            Assert.Equal(1.65m, item.Imposto.Pis.ValorImpostoDevido);
            Assert.Equal(7.6m, item.Imposto.Cofins.ValorImpostoDevido);
            Assert.Equal(5102, item.Cfop);
        }

        [Fact]
        public void RegimeNormal_Cst20_ReduzABaseOuAAliquotaNoSat()
        {
            var item = Item(EnumRegimeTributario.RegimeNormal, "20");
            item.Produto.ReducaoIcms = EnumReducaoIcms.Em;
            item.Produto.ReducaoIcmsPercentual = 40;
            // Gerenciador transmission is selected so the 40% reduction goes to the base: 100 ×
            // 0.6 = 60, and 18% of 60 = 10.8.
            item.Venda.Empresa.Configuracao.TipoTransmissaoSefaz = EnumTipoTransmissaoSefaz.Gerenciador;

            var nfce = Calcular(item);
            Assert.Equal(60m, nfce.Imposto.Icms.ValorBaseDeCalculo);
            Assert.Equal(10.8m, nfce.Imposto.Icms.ValorImpostoDevido);

            var sat = Item(EnumRegimeTributario.RegimeNormal, "20");
            sat.Produto.ReducaoIcms = EnumReducaoIcms.Em;
            sat.Produto.ReducaoIcmsPercentual = 40;
            // Under SAT the same 40% reduction goes into the rate instead: 18 × 0.6 = 10.8.
            Assert.Equal(10.8m, Calcular(sat).Imposto.Icms.Aliquota);
        }

        [Fact]
        public void SimplesNacional_UsaCsosnEPisCofins49()
        {
            // With Simples Nacional the CSOSN from the product ("500") is used instead of the CST,
            // ICMS comes out at zero, PIS and COFINS take CST "49", and the CFOP is 5405 instead
            // of 5102.
            var item = Calcular(Item(EnumRegimeTributario.SimplesNacional, "00", "500"));

            Assert.Equal("500", item.Imposto.Icms.Csosn);
            Assert.Equal(0m, item.Imposto.Icms.ValorImpostoDevido);
            Assert.Equal("49", item.Imposto.Pis.Cst);
            Assert.Equal("49", item.Imposto.Cofins.Cst);
            Assert.Equal(5405, item.Cfop);
        }

        [Fact]
        public void CodigosInvalidos_InterrompemOCalculo()
        {
            // xUnit's Throws matches the exact type, so these calls must throw System.Exception
            // itself, not a subclass. The cases are CSOSN "999", ICMS CST "77" and a one-character
            // PIS/COFINS CST.
            Assert.Throws<Exception>(() => Calcular(Item(EnumRegimeTributario.SimplesNacional, "00", "999")));
            Assert.Throws<Exception>(() => Calcular(Item(EnumRegimeTributario.RegimeNormal, "77")));
            var pisInvalido = Item(EnumRegimeTributario.RegimeNormal, "00");
            pisInvalido.Produto.CstPisCofins = "1";
            Assert.Throws<Exception>(() => Calcular(pisInvalido));
        }

        [Fact]
        public void ValorBruto_ArredondaOuTruncaPelaRegraDaEmpresa()
        {
            // 3 × 1.239 = 3.717. The default rule rounds this to 3.72, and rule T truncates it to
            // 3.71. ValorBruto is read again after the rule changes, so it must be computed on
            // each read.
            var item = Item(EnumRegimeTributario.RegimeNormal, "00", quantidade: 3, valorUnitario: 1.239m);

            Assert.Equal(3.72m, item.ValorBruto);
            item.Venda.Empresa.Configuracao.RegraCalculo = EnumRegraCalculo.T;
            Assert.Equal(3.71m, item.ValorBruto);
        }
    }
}
