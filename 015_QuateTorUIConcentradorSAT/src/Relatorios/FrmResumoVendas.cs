/*
 * A small form with two date pickers and a Visualizar button for the sales summary. Visualizar
 * reads the CF-e XMLs saved between the two dates and parses them. ModeloResumoVendaPreparaLista
 * then builds the per-sale and per-payment-method lists with the period caption. Finally
 * FrmRelatorios opens on those lists under the same MDI parent.
 */
using System;
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda;
using QuateTor.Infra.Xml.XmlSat.Sats.Leituras;

namespace QuateTor.UI.ConcentradorSAT.Relatorios
{
    /// <summary>
    /// The period of the sales summary: [Visualizar] shows the CF-e of the period in FrmRelatorios,
    /// summed by sale and by payment method.
    /// </summary>
    public class FrmResumoVendas : Form
    {
        public readonly DateTimePicker dtpInicial = new DateTimePicker { Left = 20, Top = 20, Width = 130, Format = DateTimePickerFormat.Short };
        public readonly DateTimePicker dtpFinal = new DateTimePicker { Left = 170, Top = 20, Width = 130, Format = DateTimePickerFormat.Short };

        public FrmResumoVendas()
        {
            Text = "Resumo de vendas";
            Width = 440;
            Height = 110;
            var visualizar = new Button { Text = "Visualizar", Left = 320, Top = 18, Width = 90 };
            visualizar.Click += (s, e) => Visualizar();
            Controls.AddRange(new Control[] { dtpInicial, dtpFinal, visualizar });
        }

        public FrmRelatorios Visualizar()
        {
            // Date drops the time of day, so picking 01/12 to 05/12 passes both days at midnight.
            var cfes = CfeXmlLeitura.ObterCfes(CompositionRoot.Resolve<ICfeService>().ObterXmlsPorPeriodo(dtpInicial.Value.Date, dtpFinal.Value.Date));
            ModeloResumoVendaPreparaLista.PrepararCfes(cfes, string.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dtpInicial.Value, dtpFinal.Value), CompositionRoot.Resolve<IFormaPagamentoService>());
            // The lists are read from static members that PrepararCfes has just filled, so the
            // call order matters; sharing MdiParent opens the report inside the same main window.
            var relatorio = new FrmRelatorios(ModeloResumoVendaPreparaLista.ModeloResumoVendas, ModeloResumoVendaPreparaLista.ModeloResumoVendasFormaPagamentos) { MdiParent = MdiParent };
            relatorio.Show();
            // Returned so that callers other than the button can reach the opened report.
            return relatorio;
        }
    }
}
