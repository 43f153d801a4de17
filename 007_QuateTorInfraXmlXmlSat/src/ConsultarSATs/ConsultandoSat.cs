/*
 * Calls the SAT library's ConsultarSAT for a session and splits the ANSI reply on '|' into a
 * ConsultarSAT object. Consultar makes the native call, and LeDadosDaConsultaSat.Ler does the
 * parsing.
 */
using System.Text;
using QuateTor.Domain.Enums;
using QuateTor.Infra.Xml.XmlSat;

namespace QuateTor.Infra.Xml.XmlSat.ConsultarSATs
{
    public class ConsultarSAT
    {
        public string NumeroSessao { get; set; }

        public string Eeeee { get; set; }

        public string Mensagem { get; set; }

        public string Cod { get; set; }

        public string MensagemSefaz { get; set; }

    }

    public class ConsultandoSat
    {
        /// <summary>
        /// Recebe o retorno do SAT e envia para a leitura e preenchimento da classe
        /// </summary>
        /// <param name="sessao"></param>
        /// <param name="diretorioDll"></param>
        /// <param name="tipoChamadaDll"></param>
        /// <returns></returns>
        public static ConsultarSAT Consultar(int sessao, string diretorioDll, EnumTipoChamadaDll tipoChamadaDll)
        {
            // The directory is set through the StdCall wrapper even when the Cdecl import is used
            // next. A null or empty value leaves the search path as it is.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            
            // Any value other than TipoStdCall selects the Cdecl import.
            var ptr = tipoChamadaDll == EnumTipoChamadaDll.TipoStdCall ?
                FuncaoSatDllStdCall.ConsultarSAT(sessao) :
                FuncaoSatDllCdeCl.ConsultarSAT(sessao);

            // A zero pointer yields null here, and Ler then throws when it reads texto.Length.
            var str =  System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);

            var retorno = LeDadosDaConsultaSat.Ler(str);

            return retorno;
        }
    }

    /// <summary>
    /// Percorre o retorno separado por pipe e monta o objeto
    /// </summary>
    public class LeDadosDaConsultaSat
    {
        public static ConsultarSAT Ler(string texto)
        {
            var str = new StringBuilder();
            ConsultarSAT consultar = new ConsultarSAT();
            int i = 0;
            for (int x = 0; x < texto.Length; x++)
            {
                
                // Each pipe closes the segment gathered so far, and i says which one it was: text
                // before pipe 1 is the session, text before pipe 2 the return code, and so on.
                if (texto[x] == '|')
                {
                    i += 1;
                    switch (i)
                    {
                        case 1:
                            consultar.NumeroSessao = str.ToString();
                            break;
                        case 2:
                            consultar.Eeeee = str.ToString();
                            break;
                        case 3:
                            consultar.Mensagem = UTF8.ConverterToUTF8Net(str.ToString());
                            break;
                        case 4:
                            consultar.Cod = str.ToString();
                            break;
                    }
                    str.Clear();
                }
                else
                {
                    str.Append(texto[x]);
                }
            }
            // The text after the last pipe lands here, so a short reply shifts: "123|08000" gives
            // NumeroSessao "123" and MensagemSefaz "08000", and leaves Eeeee null.
            consultar.MensagemSefaz = str.ToString();
            return consultar;
        }
    }
}
