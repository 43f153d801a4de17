/*
 * Checks the concentrator's sales summary over a SAT fixture. Two CF-e emitted today must make two
 * summary rows whose values add up to both CF-e totals, and all of that value must fall under
 * payment form 1, the form that Caixa.Vender pays with. Moving the period to yesterday must
 * produce the no-CF-e message instead.
 */
using System;
using System.Globalization;
using System.Linq;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.Tests.Infra;
using QuateTor.Tests.Sat;
using QuateTor.UI.ConcentradorSAT.Relatorios;
using Xunit;

namespace QuateTor.Tests.Concentrador
{
    public class ConcentradorTests : IClassFixture<SatFixture>
    {
        private readonly SatFixture _sat;

        public ConcentradorTests(SatFixture sat)
        {
            _sat = sat;
        }

        [Fact]
        public void ResumoDeVendas_SomaOsCfeDoPeriodo()
        {
            var primeira = _sat.Emitir(Caixa.Vender(_sat));
            var segunda = _sat.Emitir(Caixa.Vender(_sat));
            var tela = new FrmResumoVendas();

            // Visualizar fills the report's static lists and returns a form that is closed at
            // once; the lists stay filled for the assertions.
            tela.Visualizar().Close();

            var resumo = ModeloResumoVendaPreparaLista.ModeloResumoVendas;
            Assert.Equal(2, resumo.Count);
            Assert.Equal(decimal.Parse(primeira.ValorTotalCFe, CultureInfo.InvariantCulture) + decimal.Parse(segunda.ValorTotalCFe, CultureInfo.InvariantCulture), resumo.Sum(x => x.ValorCfe));
            Assert.Equal(resumo.Sum(x => x.ValorCfe), ModeloResumoVendaPreparaLista.ModeloResumoVendasFormaPagamentos.Where(x => x.FormaPagamentoId == 1).Sum(x => x.FormaPagamentoValor));

            tela.dtpInicial.Value = tela.dtpFinal.Value = DateTime.Today.AddDays(-1);
            // No CF-e exist for yesterday, so the screen shows a message; Telas.Responder answers
            // it and records its text.
            Telas.Responder(() => tela.Visualizar());
            Assert.Equal("Não existe CFE nesse periodo !", Telas.Mensagens.Last());
        }
    }
}
