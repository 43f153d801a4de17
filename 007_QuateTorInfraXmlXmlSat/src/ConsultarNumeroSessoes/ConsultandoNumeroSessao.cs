/*
 * Asks the SAT library about the earlier session sessaoASerConsultada, choosing the stdcall or
 * cdecl binding by tipoChamadaDll. It parses the ANSI reply with LeDadosDaVenda.Ler, the same
 * reader used for sale replies, so the result is a DadosVenda.
 */
using System;
using System.Runtime.InteropServices;
using QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.ConsultarNumeroSessoes
{
    public class ConsultandoNumeroSessao
    {
        public static DadosVenda Consultar(int sessao, string codigoAtivacao, int sessaoASerConsultada, string diretorioDll, EnumTipoChamadaDll tipoChamadaDll)
        {
            // An empty diretorioDll leaves the library folder unset.
            if (!string.IsNullOrEmpty(diretorioDll))
            {
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            IntPtr ptr = tipoChamadaDll == EnumTipoChamadaDll.stdcall ?
                                               FuncaoSatDllStdCall.ConsultarNumeroSessao(sessao, codigoAtivacao, sessaoASerConsultada) :
                                               FuncaoSatDllCdeCl.ConsultarNumeroSessao(sessao, codigoAtivacao, sessaoASerConsultada);
            var consultaChaveAcesso = Marshal.PtrToStringAnsi(ptr);
            return LeDadosDaVenda.Ler(consultaChaveAcesso);
        }
    }
}
