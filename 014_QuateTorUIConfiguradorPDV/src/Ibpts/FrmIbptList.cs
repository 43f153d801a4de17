using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.ValueObjects.Arqiuvos.Ibpts;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV.Ibpts
{
    /// <summary>
    /// The IBPT tax table of the PDV. Atualizar loads Arquivos\Ibpt\TabelaIBPT.csv, shipped with
    /// the program, when its version differs from the stored one, as each year's table does.
    /// </summary>
    public class FrmIbptList : Form
    {
        private readonly IIbptService _ibptService = CompositionRoot.Resolve<IIbptService>();
        public readonly DataGridView dgvIbpt = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        public static readonly string CaminhoArquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Arquivos", "Ibpt", "TabelaIBPT.csv");

        /// <param name="somenteConsulta">Hides the button that reloads the table.</param>
        public FrmIbptList(bool somenteConsulta)
        {
            Text = "Tabela IBPT";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 1000;
            Height = 560;
            var btnAtualizar = new Button { Text = "Atualizar tabela", Dock = DockStyle.Bottom, Height = 32, Visible = !somenteConsulta };
            btnAtualizar.Click += (s, e) => Atualizar(true);
            Controls.Add(dgvIbpt);
            Controls.Add(btnAtualizar);
            Load += (s, e) => Listar();
        }

        public void Listar()
        {
            dgvIbpt.DataSource = _ibptService.ObterTodos().ToList();
        }

        /// <summary>
        /// Loads the file's table when its version is not the stored one; with avisar the result,
        /// or the error, is shown.
        /// </summary>
        public void Atualizar(bool avisar)
        {
            try
            {
                var ibpts = ArquivoIbpt.ObterIbptsDoArquivoCsv(CaminhoArquivo).ToList();
                var atualizar = ibpts.Count > 0 && _ibptService.VerificarSePodeSerAtualizadoPelaVersao(ibpts[0].Versao);
                if (atualizar)
                    _ibptService.AtualizarTabelaIbpt(ibpts);
                if (avisar)
                {
                    Listar();
                    MensagemTelaWindowsForms.Informacao(atualizar ? $"Tabela IBPT atualizada para a versão {ibpts[0].Versao}." : "A tabela IBPT já está na versão do arquivo.");
                }
            }
            catch (Exception ex)
            {
                if (avisar)
                    MensagemTelaWindowsForms.Erro(ex.Message);
            }
        }
    }
}
