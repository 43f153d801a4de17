/*
 * The PDV settings screen. Nine numeric fields use the base form's combo boxes, and three more
 * rows edit the SAT service address, port and active flag, which are kept in an XML file in the
 * program's folder. Carregar and Salvar let the base class handle the combo fields first, then
 * read or write the XML through DefinirCaminhoArquivoXmlServico. The service rows are added with
 * Linha before Concluir, so they sit above the buttons and are filled by the Carregar that
 * Concluir calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuateTor.Domain.Enums;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// The PDV's own settings (fields 2, 8, 9, 13 to 18 of pdv_configuracao_campos) and the address
    /// of the SAT service that a PDV transmitting remotely calls
    /// (ConfiguracaoZenrorenFinanceiroServico.xml beside the programs).
    /// </summary>
    public class FrmConfiguracoesPDV : FrmCamposConfiguracao
    {
        public readonly TextBox txtServicoEndereco = new TextBox();
        public readonly TextBox txtServicoPorta = new TextBox();
        public readonly CheckBox chkServicoAtivo = new CheckBox { Text = "Serviço ativo" };

        public FrmConfiguracoesPDV() : base("Configurações do PDV")
        {
            Campo(2, "Utilizar código de barras com quantidade", NaoSim);
            Campo(8, "Imprimir venda em A4", NaoSim);
            Campo(9, "Imprimir cancelamento em A4", NaoSim);
            Campo(13, "Alterar venda com pedido", new[] { "Não", "Liberado", "Bloqueado" });
            // The first option is empty, so a stored 0 shows a blank choice and Código is stored
            // as 1.
            Campo(14, "Visualizar produto por", new[] { "", "Código", "Referência", "Código de barras" });
            // The options follow the enum's declared order, so the stored number is the name's
            // position in that order.
            Campo(15, "Ordem de pesquisa do produto", Enum.GetNames(typeof(EnumProdutoPesquisa)));
            Campo(16, "Impressão ecológica", NaoSim);
            Campo(17, "Fluxo de caixa automático", NaoSim);
            Campo(18, "Iniciar no campo produto", NaoSim);
            Linha("Endereço do serviço SAT", txtServicoEndereco);
            Linha("Porta do serviço", txtServicoPorta);
            Linha("", chkServicoAtivo);
            Concluir();
        }

        public override void Carregar()
        {
            base.Carregar();
            // Points the helper at the program's folder before the file is read.
            DefinirCaminhoArquivoXmlServico.DefinirCaminhoArquivo(AppDomain.CurrentDomain.BaseDirectory);
            // When no configuration comes back, a new default object fills the boxes.
            var servico = DefinirCaminhoArquivoXmlServico.ObterConfiguracao() ?? new ConfiguracaoZenrorenFinanceiroServico();
            txtServicoEndereco.Text = servico.ServicoEndereco;
            txtServicoPorta.Text = servico.ServicoPorta;
            chkServicoAtivo.Checked = servico.Ativo;
        }

        public override void Salvar()
        {
            base.Salvar();
            // The XML is written after the combo fields, even when some field reported validation
            // errors.
            DefinirCaminhoArquivoXmlServico.Alterar(new ConfiguracaoZenrorenFinanceiroServico
            {
                ServicoEndereco = txtServicoEndereco.Text.Trim(),
                ServicoPorta = txtServicoPorta.Text.Trim(),
                Ativo = chkServicoAtivo.Checked
            });
        }
    }
}
