using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro.Exportacao
{
    /// <summary>
    /// Export records are grouped by batch string and PDV number. Deletions can clear a whole table
    /// or only one batch, PDV and table. VerificarExistenciaTabelaExportacaoPdvRemessa lets callers
    /// check for the table before other calls.
    /// </summary>
    public interface IExportacaoPdvRemessaRepository
    {
        /// <summary>
        /// Incluir muitos arquivos
        /// </summary>
        void IncluirMuitos(IEnumerable<ExportacaoPdvRemessa> Arquivos);

        IEnumerable<ExportacaoPdvRemessa> ObterTodos();

        IEnumerable<ExportacaoPdvRemessa> ObterTodosPorLoteEPdv(string loteUnico, int numeroPdv);

        /// <summary>
        /// Cria um lote de PDVs
        /// </summary>
        void IncluiLotePorPdv(string loteUnico, int numeroPdv);

        /// <summary>
        /// Excluir todos os registros da tabela
        /// </summary>
        void ExcluirTodos(EnumTabela tabela);

        /// <summary>
        /// Excluir por Lote e Pdv
        /// </summary>
        void ExcluirPorLotePdvETabela(string loteUnico, int numeroPdv, EnumTabela tabela);

        bool VerificarExistenciaTabelaExportacaoPdvRemessa();
    }
}
