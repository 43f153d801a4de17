/*
 * Asks the SAT library to update its software and turns the pipe-separated reply into an
 * AtualizarSoftwareSAT. Atualizar picks the stdcall or cdecl binding by chamadaDll. It reads the
 * returned pointer as an ANSI string and hands it to LeAtualizarSat.Ler, which fills the result
 * fields in reply order.
 */
using System.Runtime.InteropServices;
using System.Text;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.AtualizarSoftwareSATs
{
    /// <summary>
    /// Result of the update call; each property holds one pipe-separated field of the reply, in
    /// declaration order.
    /// </summary>
    public class AtualizarSoftwareSAT
    {
        public string NumeroSessao { get; set; }
        public string Eeeee { get; set; }
        public string Mensagem { get; set; }
        public string Cod { get; set; }
        public string MensagemSefaz { get; set; }
    }

    public class AtualizandoSoftwareSAT
    {
        public static AtualizarSoftwareSAT Atualizar(int sessao, string codigoAtivacao, string diretorioDll, EnumTipoChamadaDll chamadaDll)
        {
            // A null or empty folder skips SetDllDirectory, so no folder is set before the library
            // call.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            var ptr = chamadaDll == EnumTipoChamadaDll.stdcall ?
                                               FuncaoSatDllStdCall.AtualizarSoftwareSAT(sessao, codigoAtivacao) :
                                               FuncaoSatDllCdeCl.AtualizarSoftwareSAT(sessao, codigoAtivacao);

            var consultaChaveAcesso = Marshal.PtrToStringAnsi(ptr);
            var satBloqueado = LeAtualizarSat.Ler(consultaChaveAcesso);
            return satBloqueado;
        }
    }

    public class LeAtualizarSat
    {
        public static AtualizarSoftwareSAT Ler(string textoBase64)
        {
            var retorno = new StringBuilder();

            var satAtualizado = new AtualizarSoftwareSAT();
            var contador = 0;
            // Splits on '|': each pipe stores the buffered text in the next field and clears the
            // buffer. For "a|b|c|d|e" this gives NumeroSessao a, Eeeee b, Mensagem c and Cod d.
            // Pipes beyond the fourth only clear the buffer.
            for (var i = 0; i < textoBase64.Length; i++)
            {
                if (textoBase64[i] == '|')
                {
                    contador++;
                    switch (contador)
                    {
                        case 1:
                            satAtualizado.NumeroSessao = retorno.ToString();
                            break;
                        case 2:
                            satAtualizado.Eeeee = retorno.ToString();
                            break;
                        case 3:
                            satAtualizado.Mensagem = retorno.ToString();
                            break;
                        case 4:
                            satAtualizado.Cod = retorno.ToString();
                            break;
                    }
                    retorno.Clear();
                }
                else
                {
                    retorno.Append(textoBase64[i]);
                }
            }
            // Whatever follows the last pipe lands here. With no pipe at all the whole text does,
            // and the other fields stay null.
            satAtualizado.MensagemSefaz = retorno.ToString();
            return satAtualizado;
        }
    }
}
