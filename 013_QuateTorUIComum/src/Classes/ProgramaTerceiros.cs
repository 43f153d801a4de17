/*
 * Ends processes by name, given without the .exe extension as GetProcessesByName expects.
 * FecharProgramaDireto kills them at once, while FecharPrograma only asks each main window to
 * close. All errors are swallowed, so neither method reports whether anything ended.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System.Diagnostics;

    public class ProgramaTerceiros
    {
        public static void FecharProgramaDireto(string nomePrograma)
        {
            try
            {
                Process[] proc = Process.GetProcessesByName(nomePrograma);
                foreach (Process p in proc)
                {
                    try { p.Kill(); } catch { }
                }
            }
            catch { }
        }   

        public static void FecharPrograma(string nomePrograma)
        {
            try
            {
                Process[] proc = Process.GetProcessesByName(nomePrograma);
                foreach (Process p in proc)
                {
                    p.CloseMainWindow();
                }
            }
            catch { }
        }   
    }
}
