using QuateTor.Domain.Enums;
using QuateTor.Infra.Xml.XmlSat;
using System.Runtime.InteropServices;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.DesbloquearSATs
{
    /// <summary>
    /// Calls the device library's unblock function and parses its pipe-separated reply into a
    /// DesbloquearSat.
    /// </summary>
    public class DesbloqueandoSat
    {
        /// <summary>
        /// Recebe o retorno do SAT e envia para a leitura e preenchimento da classe
        /// </summary>
        /// <param name="sessao"></param>
        /// <param name="codigoAtivacao"></param>
        /// <param name="diretorioDll"></param>
        /// <param name="tipoChamadaDll"></param>
        /// <returns></returns>
        public static DesbloquearSat Desbloquear(int sessao, string codigoAtivacao, string diretorioDll, EnumTipoChamadaDll tipoChamadaDll)
        {

            // The DLL search directory is changed only when a directory is given; otherwise the
            // default Windows search order finds the library.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }

            // The same function is exported under two calling conventions; the enum picks which
            // import to use, and picking the wrong one for the installed library corrupts the
            // stack.
            var ptr = tipoChamadaDll == EnumTipoChamadaDll.TipoStdCall ?
                FuncaoSatDllStdCall.DesbloquearSAT(sessao, codigoAtivacao) :
                FuncaoSatDllCdeCl.DesbloquearSAT(sessao, codigoAtivacao);

            // The reply is read as an ANSI string; a null pointer gives null here, and Ler would
            // then throw on its Length.
            var str = Marshal.PtrToStringAnsi(ptr);



            var retorno = LeDesbloquearSat.Ler(str);

            return retorno;
        }


    }
    /// <summary>
    /// Monto o Objeto para retorno
    /// </summary>
    public class DesbloquearSat
    {
        /// <summary>
        /// Número da Sessão
        /// </summary>
        public string NumeroSessao { get; set; }
        /// <summary>
        /// Código de Retorno maior que zero indica ocorrência de uma condição de exceção
        /// </summary>
        public string Eeeee { get; set; }
        /// <summary>
        /// Texto descritivo para o retorno referente ao eeeee.
        /// </summary>
        public string Mensagem { get; set; }
        /// <summary>
        /// Código de referência da mensagem da SEFAZ.
        /// </summary>
        public string Cod { get; set; }
        /// <summary>
        /// Texto descritivo com o retorno do equipamento de SAT referente à condição de exceção.
        /// </summary>
        public string MensagemSefaz { get; set; }
    }

    /// <summary>
    /// Percorre o retorno separado por pipe e monta o objeto
    /// </summary>
    public class LeDesbloquearSat
    {
        /// <summary>
        /// Fields are numbered by counting pipes: text before the first pipe is the session, before
        /// the second the return code, and so on. Whatever follows the last pipe always lands in
        /// MensagemSefaz, whatever the field count. Example: "123|17000|ok|0|" gives session 123,
        /// code 17000, message ok, Cod 0 and empty MensagemSefaz.
        /// </summary>
        public static DesbloquearSat Ler(string textoBase64)
        {
            var texto = new StringBuilder();
            DesbloquearSat desbloqueado = new DesbloquearSat();
            int i = 0;
            for (int x = 0; x < textoBase64.Length; x++)
            {

                if (textoBase64[x] == '|')
                {
                    i += 1;
                    // Segments past the fourth pipe match no case and are dropped, except the
                    // final one.
                    switch (i)
                    {
                        case 1:
                            desbloqueado.NumeroSessao = texto.ToString();
                            break;
                        case 2:
                            desbloqueado.Eeeee = texto.ToString();
                            break;
                        case 3:
                            desbloqueado.Mensagem = texto.ToString();
                            break;
                        case 4:
                            desbloqueado.Cod = texto.ToString();
                            break;
                    }
                    texto.Clear();
                }
                else
                {
                    texto.Append(textoBase64[x]);
                }
            }
            // If the reply has fewer than four pipes, the fields not reached stay null, and the
            // remaining text still goes to MensagemSefaz.
            desbloqueado.MensagemSefaz = texto.ToString();
            return desbloqueado;
        }
    }
}
