using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Interface para CRUD da <see cref="Empresa"/>
    /// </summary>
    public interface IEmpresaRepository
    {
        /// <summary>
        /// Incluir uma nova <see cref="Empresa"/>
        /// </summary>
        Empresa Incluir(Empresa empresa);

        /// <summary>
        /// Alterar uma <see cref="Empresa"/>
        /// </summary>
        void Alterar(Empresa empresa);

        /// <summary>
        /// Excluir uma <see cref="Empresa"/> 
        /// </summary>
        void Excluir(int empresaId);

        /// <summary>
        /// Definir o Zenroren Id e o Cliente Id na empresa
        /// </summary>
        void DefinirZenrorenIdEClienteId(int empresaId, int zenrorenId, int clienteId);

        /// <summary>
        /// Alterar o tipo de transmissao sefaz na empresa
        /// </summary>
        void DefinirTipoTransmissaoSefaz(int empresaId, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz);

        /// <summary>
        /// Obter <see cref="Empresa"/> pelo ID
        /// </summary>
        Empresa ObterPorId(int empresaId);

        /// <summary>
        /// Obter todas <see cref="Empresa"/>
        /// </summary>
        IEnumerable<Empresa> ObterTodos();

        /// <summary>
        /// Obter <see cref="Empresa"/> pelo codigo
        /// </summary>
        Empresa ObterPorCodigo(string codigo);
    }
}
