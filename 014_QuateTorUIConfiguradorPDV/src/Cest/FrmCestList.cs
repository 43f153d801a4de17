/*
 * Form listing the CEST records from ICestService in a read-only grid, filled on Load. Atualizar
 * reads TabelaCEST.csv from the Arquivos\Cest folder under the program's base directory, passes
 * its rows to AtualizarTabelaIbpt and lists again; the constructor flag only hides the button that
 * starts it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.ValueObjects.Arqiuvos.Cest;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV.Cest
{
    /// <summary>
    /// The CEST table of the PDV; Atualizar replaces it with Arquivos\Cest\TabelaCEST.csv, shipped
    /// with the program.
    /// </summary>
    public class FrmCestList : Form
    {
        private readonly ICestService _cestService = CompositionRoot.Resolve<ICestService>();
        public readonly DataGridView dgvCest = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        /// <summary>
        /// Built from the application's base directory, not the working directory, so it holds
        /// however the program is launched.
        /// </summary>
        public static readonly string CaminhoArquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Arquivos", "Cest", "TabelaCEST.csv");

        /// <param name="somenteConsulta">Hides the button that reloads the table.</param>
        public FrmCestList(bool somenteConsulta)
        {
            Text = "Tabela CEST";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 900;
            Height = 560;
            var btnAtualizar = new Button { Text = "Atualizar tabela", Dock = DockStyle.Bottom, Height = 32, Visible = !somenteConsulta };
            // Passes true so the user sees the success message or the error.
            btnAtualizar.Click += (s, e) => Atualizar(true);
            Controls.Add(dgvCest);
            Controls.Add(btnAtualizar);
            Load += (s, e) => Listar();
        }

        public void Listar()
        {
            dgvCest.DataSource = _cestService.ObterTodos().ToList();
        }

        /// <summary>
        /// With avisar false both the success message and any exception's message are suppressed,
        /// so a caller gets no sign of whether the table changed.
        /// </summary>
        public void Atualizar(bool avisar)
        {
            try
            {
                // ToList enumerates the whole file before the service call, so an error while
                // reading it is thrown before the table is touched.
                _cestService.AtualizarTabelaIbpt(ArquivoCest.ObterIbptsDoArquivoCsv(CaminhoArquivo).ToList());
                Listar();
                if (avisar)
                    MensagemTelaWindowsForms.Informacao("Tabela CEST atualizada.");
            }
            catch (Exception ex)
            {
                if (avisar)
                    MensagemTelaWindowsForms.Erro(ex.Message);
            }
        }
    }
}
