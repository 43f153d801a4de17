/*
 * Shows a sales summary report on screen, or renders it straight to a PDF file, from two sequences
 * of report rows bound to the viewer's two data sources. The constructor picks the mode: with
 * apenasGerarPDF set it calls GerarPDF, otherwise Visualizar. Both paths clear the sales binding
 * source first. When the sales sequence is empty, they show an information message and bind
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConcentradorSAT.Relatorios
{
    public partial class FrmRelatorios : Form
    {
        /// <summary>
        /// Set once by the constructor. An empty value lets GerarPDF render the report but write no
        /// file.
        /// </summary>
        public string CaminhoPDFGerado { get; private set; }
        public FrmRelatorios(IEnumerable<ModeloResumoVenda01> modeloResumoVendas, IEnumerable<ModeloResumoVenda01GrupoFormaPgto> modeloResumoVendasFormaPagamentos, bool apenasGerarPDF = false, string caminhoPDFGerado = "")
        {
            InitializeComponent();
            // Assigned before either mode runs because GerarPDF reads it when writing the file.
            this.CaminhoPDFGerado = caminhoPDFGerado;
            if (apenasGerarPDF)
            {
                this.GerarPDF(modeloResumoVendas, modeloResumoVendasFormaPagamentos);
            }
            else
            {
                this.Visualizar(modeloResumoVendas, modeloResumoVendasFormaPagamentos);    
            }       
        }

        public void Visualizar(IEnumerable<ModeloResumoVenda01> modeloResumoVendas, IEnumerable<ModeloResumoVenda01GrupoFormaPgto> modeloResumoVendasFormaPagamentos)
        {
            this.ModeloResumoVendas01BindingSource.Clear();
            
            // Count() walks the whole sequence. The payment-group rows are bound only when at
            // least one sales row exists, so an empty sales list leaves the viewer with no data.
            if (modeloResumoVendas.Count() > 0)
            {
                this.ModeloResumoVendas01BindingSource.DataSource = modeloResumoVendas;
                this.ModeloResumoVenda01GrupoFormaPgtoBindingSource.DataSource = modeloResumoVendasFormaPagamentos;
                this.reportViewer1.RefreshReport();    
            }
            else
            {
                MensagemTelaWindowsForms.Informacao("Não existe CFE nesse periodo !");
            }
            
        }

        public void GerarPDF(IEnumerable<ModeloResumoVenda01> modeloResumoVendas, IEnumerable<ModeloResumoVenda01GrupoFormaPgto> modeloResumoVendasFormaPagamentos)
        {
            this.ModeloResumoVendas01BindingSource.Clear();

            if (modeloResumoVendas.Count() > 0)
            {
                this.ModeloResumoVendas01BindingSource.DataSource = modeloResumoVendas;
                this.ModeloResumoVenda01GrupoFormaPgtoBindingSource.DataSource = modeloResumoVendasFormaPagamentos;
                this.reportViewer1.RefreshReport();

                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamids;
                string mimeType, encoding, filenameExtension;


                // Renders the bound report to PDF bytes in memory with no device info. The format
                // details and warnings returned are not used.
                byte[] bytes = this.reportViewer1.LocalReport.Render(
                   "PDF", null, out mimeType, out encoding, out filenameExtension,
                out streamids, out warnings);
                
                // Any file already at the path is deleted, then recreated below from the full byte
                // array.
                if (System.IO.File.Exists(this.CaminhoPDFGerado))
                {
                    System.IO.File.Delete(this.CaminhoPDFGerado);
                }

                // With an empty path, the rendered bytes are discarded and nothing reaches disk.
                if (!string.IsNullOrEmpty(this.CaminhoPDFGerado))
                {
                    System.IO.FileStream stream = new System.IO.FileStream(this.CaminhoPDFGerado, System.IO.FileMode.Create);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                }
               
            }
            else
            {
                MensagemTelaWindowsForms.Informacao("Não existe calculo nesse periodo !");
            }

        }

        private void FrmRelatorios_Load(object sender, EventArgs e)
        {

        }

    }
}
