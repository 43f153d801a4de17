/*
 * Queries the SAT device's operational status through the native library and turns its
 * pipe-separated reply into a ConsultarStatusOperacional with one string property per field.
 * ConsultandoStatusOperacional.Consultar fetches the reply, and LeConsultarStatusOperacional.Ler
 * assigns segments by position, so the switch cases must follow the reply's field order. No value
 * is parsed into a number or date; everything stays raw text, apart from the two message fields,
 * which go through UTF8.ConverterToUTF8Net.
 */
using QuateTor.Domain.Enums;
using QuateTor.Infra.Xml.XmlSat;
using System.Runtime.InteropServices;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais
{
    public class ConsultandoStatusOperacional
    {
        public static ConsultarStatusOperacional Consultar(int sessao, string codigoAtivacao, string diretorioDll, EnumTipoChamadaDll tipoChamadaDll)
        {
            // A null or empty directory skips SetDllDirectory; when one is given, it is set via
            // the StdCall wrapper whichever calling convention follows.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            
            // TipoStdCall picks the StdCall import and any other value picks the Cdecl one; both
            // take the same session number and activation code.
            var ptr = tipoChamadaDll == EnumTipoChamadaDll.TipoStdCall ?
                FuncaoSatDllStdCall.ConsultarStatusOperacional(sessao, codigoAtivacao) :
                FuncaoSatDllCdeCl.ConsultarStatusOperacional(sessao, codigoAtivacao);

            // Reads the null-terminated ANSI reply; a zero pointer gives null, which makes Ler
            // throw when it reads texto.Length.
            var str = Marshal.PtrToStringAnsi(ptr);

            var retorno = LeConsultarStatusOperacional.Ler(str);

            return retorno;
        }
    }
    /// <summary>
    /// Holds one parsed reply. Its 28 properties are declared in reply order, and any that the
    /// reply does not reach stay null.
    /// </summary>
    public class ConsultarStatusOperacional
    {
        public string NumeroSessao { get; set; }
        public string Eeeee { get; set; }
        public string Mensagem { get; set; }
        public string Cod { get; set; }
        public string MensagemSefaz { get; set; }
        public string NumeroSerie { get; set; }
        public string TipoLan { get; set; }
        public string LanIp { get; set; }
        public string LanMac { get; set; }
        public string LanMask { get; set; }
        public string LanFw { get; set; }
        public string LanDns1 { get; set; }
        public string LanDns2 { get; set; }
        public string StatusLan { get; set; }
        public string NivelBaterial { get; set; }
        public string MtTotal { get; set; }
        public string MtUsada { get; set; }
        public string DhAtual { get; set; }
        public string VerSb { get; set; }
        public string VerLayout { get; set; }
        public string UltimoCfeSat { get; set; }
        public string ListaInicial { get; set; }
        public string ListaFinal { get; set; }
        public string DhCfe { get; set; }
        public string DhUltima { get; set; }
        public string CertEmissao { get; set; }
        public string CertVencimento { get; set; }
        public string EstadoOperacional { get; set; }
    }

    public class LeConsultarStatusOperacional
    {
        public static ConsultarStatusOperacional Ler(string texto)
        {
            var str = new StringBuilder();
            ConsultarStatusOperacional status = new ConsultarStatusOperacional();
            int i = 0;
            // Characters build up in str until a pipe arrives; the pipe count i then names the
            // segment just finished, e.g. the eighth pipe stores the eighth segment in LanIp.
            for (int x = 0; x < texto.Length; x++)
            {
                if (texto[x] == '|')
                {
                    i += 1;
                    switch (i)
                    {
                        case 1:
                            status.NumeroSessao = str.ToString();
                            break;
                        case 2:
                            status.Eeeee = str.ToString();
                            break;
                        case 3:
                            // Only the two message fields are run through the UTF-8 conversion;
                            // codes, network values and dates are copied exactly as received.
                            status.Mensagem = UTF8.ConverterToUTF8Net(str.ToString());
                            break;
                        case 4:
                            status.Cod = str.ToString();
                            break;
                        case 5:
                            status.MensagemSefaz = UTF8.ConverterToUTF8Net(str.ToString());
                            break;
                        case 6:
                            status.NumeroSerie = str.ToString();
                            break;
                        case 7:
                            status.TipoLan = str.ToString();
                            break;
                        case 8:
                            status.LanIp = str.ToString();
                            break;
                        case 9:
                            status.LanMac = str.ToString();
                            break;
                        case 10:
                            status.LanMask = str.ToString();
                            break;
                        case 11:
                            status.LanFw = str.ToString();
                            break;
                        case 12:
                            status.LanDns1 = str.ToString();
                            break;
                        case 13:
                            status.LanDns2 = str.ToString();
                            break;
                        case 14:
                            status.StatusLan = str.ToString();
                            break;
                        case 15:
                            status.NivelBaterial = str.ToString();
                            break;
                        case 16:
                            status.MtTotal = str.ToString();
                            break;
                        case 17:
                            status.MtUsada = str.ToString();
                            break;
                        case 18:
                            status.DhAtual = str.ToString();
                            break;
                        case 19:
                            status.VerSb = str.ToString();
                            break;
                        case 20:
                            status.VerLayout = str.ToString();
                            break;
                        case 21:
                            status.UltimoCfeSat = str.ToString();
                            break;
                        case 22:
                            status.ListaInicial = str.ToString();
                            break;
                        case 23:
                            status.ListaFinal = str.ToString();
                            break;
                        case 24:
                            status.DhCfe = str.ToString();
                            break;
                        case 25:
                            status.DhUltima = str.ToString();
                            break;
                        case 26:
                            status.CertEmissao = str.ToString();
                            break;
                        case 27:
                            status.CertVencimento = str.ToString();
                            break;
                    }
                    // The buffer is cleared after every pipe, including pipes past the 27th that
                    // match no case, so any segment between the 27th pipe and the last one is
                    // dropped.
                    str.Clear();
                }
                else
                {
                    str.Append(texto[x]);
                }
            }
            // The text after the last pipe becomes EstadoOperacional, so a reply with fewer than
            // 27 pipes puts a middle field here instead. An empty reply sets only
            // EstadoOperacional, to an empty string.
            status.EstadoOperacional = str.ToString();
            return status;
        }
    }
}
