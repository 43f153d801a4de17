using System;
using System.IO;

namespace QuateTor.Domain.ValueObjects.SAT.Dlls
{
    public class CopiaDllSATDiretorioExe
    {
        /// <summary>
        /// Copies every file in the brand's subfolder of the DLL directory into the exe directory,
        /// overwriting files of the same name.
        /// </summary>
        public static bool Copiar(string marca, string caminhoDiretorioExe, string caminhoDiretorioDll)
        {
            try
            {
                var files = Directory.GetFiles(Path.Combine(caminhoDiretorioDll, marca));

                foreach (var file in files)
                {
                    var to = Path.Combine(caminhoDiretorioExe, Path.GetFileName(file));                                       
                  
                    File.Copy(file, to, true);
                }
            }
            catch(Exception)
            {
                // A missing brand folder or any failed copy returns false, and files copied before
                // it stay in the exe directory.
                return false;
            }
          
            return true;
        }
    }
}
