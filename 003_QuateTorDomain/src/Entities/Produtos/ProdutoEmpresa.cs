/*
 * Extension methods that store one Empresa in a static field shared by every Produto, so the last
 * DefinirEmpresa call applies to all products.
 */
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.Entities.Produtos
{
    public static class ProdutoEmpresa
    {
        private static Empresa _empresa;
        public static void DefinirEmpresa(this Produto produto, Empresa empresa)
        {
            _empresa = empresa;
        }

        public static Empresa ObterEmpresa(this Produto produto)
        {
            return _empresa;
        }
    }
}
