/*
 * Copies a DataGridView into a new Excel workbook through Office interop and shows it to the user.
 * Headers go to row 1 and grid row i goes to sheet row i + 2, because Excel cells are 1-based. An
 * empty grid does nothing.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;

    public class ExportacaoExcel
    {
        public static void ExportarGridExcel(DataGridView dgv)
        {
            Microsoft.Office.Interop.Excel.Application excel = null; 
            if (dgv.Rows.Count > 0)
            {
                try
                {
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    excel.Application.Workbooks.Add(Type.Missing);

                    for (int i = 1; i < dgv.Columns.Count + 1; i++)
                    {
                        excel.Cells[1, i] = dgv.Columns[i - 1].HeaderText;
                    }

                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgv.Columns.Count; j++)
                        {
                            // Example: grid row 0, column 2 lands in Excel cell [2, 3]. Null
                            // values are written as empty text.
                            excel.Cells[i + 2, j + 1] = dgv.Rows[i].Cells[j].Value == null ? "" : dgv.Rows[i].Cells[j].Value.ToString();
                        }
                    }

                    excel.Columns.AutoFit();

                    excel.Visible = true;
                }
                catch (Exception e)
                {
                    // One specific HResult selects the not-installed message. Any other error gets
                    // a generic message; both carry the original text.
                    if (e.HResult == -2147221164)
                        throw new Exception(String.Format("Microsoft Excel não instalado nesse computador :\n\n{0}", e.Message));
                    else
                        throw new Exception(String.Format("Erro :\n\n{0}", e.Message));
                }
                finally
                {
                    // Excel is made visible only after a full export, so this quits it only when
                    // an error interrupted the export.
                    if (excel != null && !excel.Visible)
                        excel.Quit();
                }
            }
        }
    }
}
