/*
 * Asks the SAT library to block the device and parses its pipe-separated reply into a BloquearSat.
 * Bloquear chooses the stdcall or cdecl binding by chamadaDll, converts the returned pointer with
 * Marshal.PtrToStringAnsi and passes the text to LeBloquearSat.Ler.
 */
using System.Runtime.InteropServices;
using System.Text;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.BloquearSATs
{
    public class BloqueandoSat
    {
        public static BloquearSat Bloquear(int sessao, string codigoAtivacao, string diretorioDll, EnumTipoChamadaDll chamadaDll)
        {
            // Only a non-empty folder is passed to SetDllDirectory before the library call.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            var ptr = chamadaDll == EnumTipoChamadaDll.stdcall ?
                                               FuncaoSatDllStdCall.BloquearSAT(sessao, codigoAtivacao) :
                                               FuncaoSatDllCdeCl.BloquearSAT(sessao, codigoAtivacao);

            var consultaChaveAcesso = Marshal.PtrToStringAnsi(ptr);
            var satBloqueado = LeBloquearSat.Ler(consultaChaveAcesso);
            return satBloqueado;
        }
    }

    /// <summary>
    /// Holds the block reply: four fields closed by pipes, then the trailing text in MensagemSefaz.
    /// </summary>
    public class BloquearSat
    {
        public string NumeroSessao { get; set; }
        public string Eeeee { get; set; }
        public string Mensagem { get; set; }
        public string Cod { get; set; }
        public string MensagemSefaz { get; set; }
    }

    public class LeBloquearSat
    {
        public static BloquearSat Ler(string textoBase64)
        {
            var retorno = new StringBuilder();

            var bloqueandoSat = new BloquearSat();
            var contador = 0;
            // Each '|' closes a field. The first four go to NumeroSessao, Eeeee, Mensagem and Cod
            // in that order, and later ones are discarded. For "1|2|3|4|5|6" the 5 is dropped and
            // MensagemSefaz gets 6.
            for (var i = 0; i < textoBase64.Length; i++)
            {
                if (textoBase64[i] == '|')
                {
                    contador++;
                    switch (contador)
                    {
                        case 1:
                            bloqueandoSat.NumeroSessao = retorno.ToString();
                            break;
                        case 2:
                            bloqueandoSat.Eeeee = retorno.ToString();
                            break;
                        case 3:
                            bloqueandoSat.Mensagem = retorno.ToString();
                            break;
                        case 4:
                            bloqueandoSat.Cod = retorno.ToString();
                            break;
                    }
                    retorno.Clear();
                }
                else
                {
                    retorno.Append(textoBase64[i]);
                }
            }
            // Text after the final pipe. An empty reply leaves every other field null and this one
            // empty.
            bloqueandoSat.MensagemSefaz = retorno.ToString();
            return bloqueandoSat;
        }
    }
}
