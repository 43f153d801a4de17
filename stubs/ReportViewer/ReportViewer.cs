// Stand-in for the report viewer control (Microsoft.Reporting.WinForms), a report renderer that is
// not rebuilt here: the report's layout (its .rdlc) is not read; the viewer shows each data source
// bound to the local report as a table, and Render("PDF") writes the same tables as a PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class Warning
    {
    }

    /// <summary>A named data source of the report: a list, or a BindingSource over one.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        /// <summary>The rows: each public property of an item is a column.</summary>
        public List<Dictionary<string, object>> Linhas()
        {
            var itens = Value is BindingSource fonte ? fonte.List : Value as IEnumerable;
            var linhas = new List<Dictionary<string, object>>();
            foreach (var item in itens ?? new object[0])
                if (item != null && !(item is Type))
                    linhas.Add(TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().ToDictionary(x => x.Name, x => x.GetValue(item)));
            return linhas;
        }
    }

    public class LocalReport
    {
        public LocalReport()
        {
            DataSources = new List<ReportDataSource>();
        }

        public IList<ReportDataSource> DataSources { get; private set; }
        public string ReportEmbeddedResource { get; set; }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/pdf";
            encoding = "";
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            using (var memoria = new MemoryStream())
            {
                var documento = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate());
                iTextSharp.text.pdf.PdfWriter.GetInstance(documento, memoria);
                documento.Open();
                foreach (var fonte in DataSources)
                {
                    documento.Add(new iTextSharp.text.Paragraph(fonte.Name));
                    foreach (var linha in fonte.Linhas())
                        documento.Add(new iTextSharp.text.Paragraph(string.Join(" | ", linha.Select(x => x.Key + ": " + x.Value))));
                }
                documento.Close();
                return memoria.ToArray();
            }
        }
    }

    /// <summary>Shows each data source of its local report as a table, one below the other.</summary>
    public class ReportViewer : UserControl
    {
        private readonly FlowLayoutPanel _tabelas = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(_tabelas);
        }

        public LocalReport LocalReport { get; private set; }

        public void RefreshReport()
        {
            _tabelas.Controls.Clear();
            foreach (var fonte in LocalReport.DataSources)
            {
                var tabela = new DataGridView { Width = Math.Max(Width - 30, 400), Height = 250, ReadOnly = true, AllowUserToAddRows = false, Name = fonte.Name };
                var linhas = fonte.Linhas();
                foreach (var coluna in linhas.SelectMany(x => x.Keys).Distinct())
                    tabela.Columns.Add(coluna, coluna);
                foreach (var linha in linhas)
                    tabela.Rows.Add(linha.Values.ToArray());
                _tabelas.Controls.Add(new Label { Text = fonte.Name, AutoSize = true });
                _tabelas.Controls.Add(tabela);
            }
        }
    }
}
