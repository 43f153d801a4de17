/*
 * Builds a PDV Operador from a financial FuncionarioVendedorModel, copying the id as text, name,
 * password, active flag and company id. The name is also used as the login.
 */
namespace QuateTor.UI.Comum.Classes
{
    using RalsaLia.Financeiro.Applications.Models.Funcionarios;
    using QuateTor.Domain.Entities.Empresas;
    using QuateTor.Domain.Entities.Operadores;
    /// <summary>
    /// Conversao para banco Funcionario de conta Financeiro para o banco Funcionario Pdv
    /// </summary>
    public class FuncionarioVendedorConversao
    {
        public static Operador ConverterBancoContaFinanceiroParaBancoContaPDV(FuncionarioVendedorModel funcionarioVendedor)
        {
            var operador = new Operador();
            operador.Codigo = funcionarioVendedor.FuncionarioVendedorId.ToString();
            operador.Nome = funcionarioVendedor.Nome;
            operador.Login = funcionarioVendedor.Nome;
            operador.Senha = funcionarioVendedor.Senha;
            operador.Ativo = funcionarioVendedor.Ativo;
            // Only EmpresaId is set on the new Empresa.
            operador.Empresa = new Empresa { EmpresaId = funcionarioVendedor.EmpresaId };

            QuateTor.Domain.Enums.EnumTipoOperador TipoOperador;
            // Tipo's hash code is turned into a string and parsed into EnumTipoOperador.
            // Enum.TryParse accepts numeric strings, even undefined values, and leaves the default
            // (0) when parsing fails.
            System.Enum.TryParse<QuateTor.Domain.Enums.EnumTipoOperador>(funcionarioVendedor.Tipo.GetHashCode().ToString(), out TipoOperador);
            operador.TipoOperador = TipoOperador;
            return operador;
        }
    }
}
