/*
 * Declares the operations on ExportacaoPdvRemessa records, which are grouped by a string lot key
 * and an int PDV number. It covers bulk inclusion, listing all records or those for one lot and
 * PDV, and deletion scoped by lot, PDV and an EnumTabela value. It also has parameterless
 * deletions, one per data kind, and a bool existence check.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao
{
    public interface IExportacaoPdvRemessaService
    {
        void IncluirMuitos(IEnumerable<ExportacaoPdvRemessa> Arquivos);
        IEnumerable<ExportacaoPdvRemessa> ObterTodos();
        IEnumerable<ExportacaoPdvRemessa> ObterTodosPorLoteEPdv(string loteUnico, int numeroPdv);
        void IncluiLotePorPdv(string loteUnico, int numeroPdv);
        void ExcluirPorLotePdvETabela(string loteUnico, int numeroPdv, EnumTabela tabela);
        void ExcluirTodosProdutos();
        void ExcluirTodosClientes();
        void ExcluirTodasTabelasPrecos();
        void ExcluirTodasTabelasPrecosItem();
        void ExcluirTodasBalancas();
        void ExcluirTodasBancoContas();
        void ExcluirTodosCartoesClientes();
        void ExcluirTodosOperadores();
        bool VerificarExistenciaTabelaExportacaoPdvRemessa();
    }
}
