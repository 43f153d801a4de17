/*
 * Declares the SAT library's entry points twice, identical except for calling convention:
 * FuncaoSatDllStdCall for stdcall builds and FuncaoSatDllCdeCl for cdecl builds, so callers pick
 * the class that matches the installed library, since a mismatched convention leaves the stack
 * unbalanced in 32-bit processes. Both classes bind the same library name, and the runtime loads
 * that library lazily on the first call to any of its functions, so SetDllDirectory must run
 * before that first call to steer which file is found. Every function hands back a pointer to a
 * reply that the caller reads as an ANSI string.
 */
using System;
using System.Runtime.InteropServices;

namespace QuateTor.Infra.Xml.XmlSat
{
    /// <summary>
    /// The SAT vendor library's functions, exported with the stdcall convention. Each returns a
    /// pointer to the device's pipe-separated reply.
    /// </summary>
    public static class FuncaoSatDllStdCall
    {
        /// <summary>
        /// No extension is given: the Windows loader appends .dll and searches its DLL path, which
        /// SetDllDirectory alters.
        /// </summary>
        private const string Biblioteca = "SAT";

        /// <summary>
        /// Adds one folder to the process-wide DLL search path, so it also serves the cdecl class;
        /// false means failure, and SetLastError lets Marshal.GetLastWin32Error report why.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool SetDllDirectory(string diretorio);

        /// <summary>
        /// CharSet.Ansi converts each .NET string to the system ANSI code page before the call, so
        /// text outside that page reaches the device altered.
        /// </summary>
        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr CancelarUltimaVenda(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarSAT(int numeroSessao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarStatusOperacional(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarNumeroSessao(int numeroSessao, string codigoDeAtivacao, int cNumeroDeSessao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr BloquearSAT(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr DesbloquearSAT(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, string codigoDeAtivacao);
    }

    /// <summary>
    /// The same functions exported with the cdecl convention, as some vendors build them.
    /// </summary>
    public static class FuncaoSatDllCdeCl
    {
        private const string Biblioteca = "SAT";

        /// <summary>
        /// With Cdecl the caller, not the library, pops the arguments after the call.
        /// </summary>
        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr CancelarUltimaVenda(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarSAT(int numeroSessao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarStatusOperacional(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr ConsultarNumeroSessao(int numeroSessao, string codigoDeAtivacao, int cNumeroDeSessao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr BloquearSAT(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr DesbloquearSAT(int numeroSessao, string codigoDeAtivacao);

        [DllImport(Biblioteca, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, string codigoDeAtivacao);
    }
}
