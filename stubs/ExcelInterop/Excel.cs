// Stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel), which needs Excel on
// Windows: the members the grid export calls, writing the sheet with ClosedXML. Making the
// application visible saves the workbook as Exportacao_<date and time>.xlsx in the folder named
// by EXCEL_PASTA (default: the current folder).
using System;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>What Excel's application object exposes about itself.</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        private XLWorkbook _pasta;
        private IXLWorksheet _planilha;
        private bool _visivel;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public Range Cells { get { return new Range(this); } }

        public Range Columns { get { return new Range(this); } }

        /// <summary>The file the workbook was saved to when it was made visible.</summary>
        public string Arquivo { get; private set; }

        public bool Visible
        {
            get { return _visivel; }
            set
            {
                _visivel = value;
                if (value && _pasta != null)
                {
                    Arquivo = Path.Combine(Environment.GetEnvironmentVariable("EXCEL_PASTA") ?? Directory.GetCurrentDirectory(), "Exportacao_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xlsx");
                    _pasta.SaveAs(Arquivo);
                }
            }
        }

        public void Quit()
        {
            if (_pasta != null) _pasta.Dispose();
            _pasta = null;
        }

        internal void NovaPasta()
        {
            _pasta = new XLWorkbook();
            _planilha = _pasta.AddWorksheet("Planilha1");
        }

        internal IXLWorksheet Planilha { get { return _planilha; } }
    }

    public class Workbooks
    {
        private readonly Application _excel;

        internal Workbooks(Application excel)
        {
            _excel = excel;
        }

        public void Add(object modelo)
        {
            _excel.NovaPasta();
        }
    }

    public class Range
    {
        private readonly Application _excel;

        internal Range(Application excel)
        {
            _excel = excel;
        }

        public object this[object linha, object coluna]
        {
            get { return _excel.Planilha.Cell(Convert.ToInt32(linha), Convert.ToInt32(coluna)).Value; }
            set { _excel.Planilha.Cell(Convert.ToInt32(linha), Convert.ToInt32(coluna)).Value = value; }
        }

        public void AutoFit()
        {
            _excel.Planilha.Columns().AdjustToContents();
        }
    }
}
