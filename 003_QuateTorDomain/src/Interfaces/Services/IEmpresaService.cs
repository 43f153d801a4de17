/*
 * Declares Empresa operations keyed by int ids. Incluir returns the empresa, and two setters take
 * just the id and new values: ZenrorenId with ClienteId together, and the
 * EnumTipoTransmissaoSefaz. Reads go by id, by code or as the full list.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IEmpresaService
    {
        Empresa Incluir(Empresa empresa);

        void Alterar(Empresa empresa);

        void Excluir(int empresaId);

        void DefinirZenrorenIdEClienteId(int empresaId, int zenrorenId, int clienteId);

        void DefinirTipoTransmissao(int empresaId, EnumTipoTransmissaoSefaz tipoTransmissao);

        Empresa ObterPorId(int empresaId);

        IEnumerable<Empresa> ObterTodos();

        Empresa ObterPorCodigo(string codigo);
    }
}
