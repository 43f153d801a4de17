/*
 * Export settings: whether EAN-8 codes are exported, and which company is selected.
 */
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.Entities.Financeiro
{
    public class ConfiguracaoExportacaoFinanceiro
    {
        public bool ExportarEan8 { get; set; }
        public Empresa EmpresaSelecionada { get; set; }
    }
}
