using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace QuateTor.UI.ConcentradorSAT.Relatorios
{
    partial class FrmRelatorios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.ModeloResumoVendas01BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ModeloResumoVenda01GrupoFormaPgtoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ModeloResumoVendas01BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModeloResumoVenda01GrupoFormaPgtoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ModeloResumoVendas01BindingSource
            // 
            this.ModeloResumoVendas01BindingSource.DataSource = typeof(QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.ModeloResumoVenda01);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DsResumoVenda";
            reportDataSource1.Value = this.ModeloResumoVendas01BindingSource;
            reportDataSource2.Name = "DsResumoVendaGrupoFormaPagamento";
            reportDataSource2.Value = this.ModeloResumoVenda01GrupoFormaPgtoBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuateTor.UI.ConcentradorSAT.Relatorios.ModeloResumoVendas.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(842, 635);
            this.reportViewer1.TabIndex = 0;
            // 
            // ModeloResumoVenda01GrupoFormaPgtoBindingSource
            // 
            this.ModeloResumoVenda01GrupoFormaPgtoBindingSource.DataSource = typeof(QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.ModeloResumoVenda01GrupoFormaPgto);
            // 
            // FrmRelatorios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 635);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FrmRelatorios";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRelatorios_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ModeloResumoVendas01BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModeloResumoVenda01GrupoFormaPgtoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ReportViewer reportViewer1;
        private BindingSource ModeloResumoVendas01BindingSource;
        private BindingSource ModeloResumoVenda01GrupoFormaPgtoBindingSource;



    }
}
