/*
 * Checks the validation rules around a sale. An item is invalid without a proper CFOP and
 * quantity. A sale is invalid with a bad consumer CPF/CNPJ. The value ceiling depends on the
 * transmission type. The file also checks CPF/CNPJ check digits, CNPJ masks, and EAN-13/EAN-8
 * barcodes built with a check digit.
 */
using System;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Documentos;
using QuateTor.Domain.Validation.Vendas.Vendas;
using QuateTor.Domain.ValueObjects.Geral;
using Xunit;

namespace QuateTor.Tests.Dominio
{
    public class VendaValidacaoTests
    {
        [Fact]
        public void Item_ValidoComCfopEQuantidade_EInvalidoSemEles()
        {
            // Uses the builder from ImpostoTests so the item has a full product and company graph
            // behind it.
            var item = ImpostoTests.Item(EnumRegimeTributario.RegimeNormal, "00");
            item.Cfop = 5102;
            Assert.True(item.IsValid());

            // CFOP 1102 and quantity zero make two errors together. Both messages are compared
            // character for character with the text the validation produces.
            item.Cfop = 1102;
            item.Quantidade = 0;
            Assert.False(item.IsValid());
            Assert.Contains(item.ValidationResult.Erros, e => e.Message == "CFOP inválido!");
            Assert.Contains(item.ValidationResult.Erros, e => e.Message == "Quandidade inválido!");
        }

        [Fact]
        public void Venda_RecusaConsumidorComDocumentoInvalido()
        {
            var venda = new Venda { DataEmissao = DateTime.Now, Status = EnumVendaStatus.Aberto, ConsumidorCpfCnpj = "52998224725" };
            Assert.True(new VendaValidation().Validate(venda).IsValid);

            // Changing only the last check digit of the valid CPF must give exactly one error, the
            // consumer-document one.
            venda.ConsumidorCpfCnpj = "52998224726";
            Assert.Equal("Consumidor Cnpj ou Cpf invalido!", Assert.Single(new VendaValidation().Validate(venda).Erros).Message);
        }

        [Fact]
        public void ValorMaximo_DependeDoTipoDeTransmissao()
        {
            // Under SAT the ceiling is 10000 inclusive, so one cent over fails. Gerenciador
            // accepts that same value.
            Assert.True(ValorMaximoVedaValidation.ValorMaximoValidar(10000m, EnumTipoTransmissaoSefaz.SAT));
            Assert.False(ValorMaximoVedaValidation.ValorMaximoValidar(10000.01m, EnumTipoTransmissaoSefaz.SAT));
            Assert.True(ValorMaximoVedaValidation.ValorMaximoValidar(10000.01m, EnumTipoTransmissaoSefaz.Gerenciador));
        }

        /// <summary>
        /// CpfCnpjValidar picks CPF or CNPJ by length. Masked input, a wrong check digit, repeated
        /// digits and a length of 3 all fail.
        /// </summary>
        [Theory]
        [InlineData("52998224725", true)]
        [InlineData("529.982.247-25", false)]
        [InlineData("11222333000181", true)]
        [InlineData("11222333000182", false)]
        [InlineData("11111111111111", false)]
        [InlineData("123", false)]
        public void CpfCnpj_PeloTamanhoEDigitos(string documento, bool valido)
        {
            Assert.Equal(valido, CpfCnpjValidation.CpfCnpjValidar(documento));
        }

        [Fact]
        public void Cnpj_AceitaMascaraEDocumentoSemMascara()
        {
            // Unlike CpfCnpjValidar, ValidarCnpj accepts the masked form. RemoveMascaras leaves
            // only the 14 digits.
            Assert.True(CnpjValidation.ValidarCnpj("11.222.333/0001-81"));
            Assert.Equal("11222333000181", "11.222.333/0001-81".RemoveMascaras());
        }

        [Fact]
        public void CodigoDeBarras_Ean13ComDigitoVerificador()
        {
            // The expected strings are the full codes built from the two arguments, with the check
            // digit at the end.
            Assert.Equal("1200007001232", ProdutoCodigoBarras.ObterCodigoBarrasEan13("7", "123"));
            Assert.Equal("12071234", ProdutoCodigoBarras.ObterCodigoBarrasEan8("7", "123"));
        }
    }
}
