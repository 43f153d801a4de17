/*
 * Holds one EmpresaRevenda in a static field shared by the process. It is null until
 * PreencherEmpresaRevenda sets it.
 */
using QuateTor.Domain.Entities.Configuracoes;

namespace QuateTor.Domain.ValueObjects.Geral
{
    public class EmpresaRevendaAtual 
    {
        public static EmpresaRevenda er;

        public static void PreencherEmpresaRevenda(EmpresaRevenda empresaRevenda) 
        {
            er = empresaRevenda;
        }

        public static EmpresaRevenda ObterEmpresaRevenda() 
        {
            return er;
        }
    }
}
