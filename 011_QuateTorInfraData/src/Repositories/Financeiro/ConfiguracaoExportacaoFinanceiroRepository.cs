/*
 * Builds the export configuration by finding the company flagged with usa_sat_nfce = 1 in the
 * financial database and resolving it through two other repositories. ObterConfiguracao runs
 * StrSelect plus that filter and passes the reader to TransfomarEmLista. That method reads only
 * the first row's CNPJ and looks it up among IEmpresaRepository.ObterTodos(). On a match it loads
 * the full record with IEmpresaFinanceiroRepository.ObterPorCnpj.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class ConfiguracaoExportacaoFinanceiroRepository : IConfiguracaoExportacaoFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;
        private IEmpresaRepository _empresaRepository;
        private IEmpresaFinanceiroRepository _empresaFinanceiroRepository;

        /// <summary>
        /// Both repositories are injected and are used only while the query result is converted.
        /// </summary>
        public ConfiguracaoExportacaoFinanceiroRepository(IEmpresaRepository empresaRepository,
            IEmpresaFinanceiroRepository empresaFinanceiroRepository)
        {
            _empresaRepository = empresaRepository;
            _empresaFinanceiroRepository = empresaFinanceiroRepository;
        }

        #region > Esquema SELECT
        public string StrSelect
        {
            get
            {
                // The regime_tributario subquery is not tied to the current company row, and only
                // the cnpj column is read afterwards.
                return "select e.id, "+
                       "   e.nome_fantasia, "+
                       "   e.cnpj, " + 
                       "   e.usa_sat_nfce, "+
                       "   (select first(1) ec.campo_numerico from empresa_campos ec where ec.id_campo = 47 order by ec.data desc) as regime_tributario " +
                       "   from empresa e ";
            }
        }

      
        #endregion

        #region > Obter
        public ConfiguracaoExportacaoFinanceiro ObterConfiguracao()
        {
            var strWhere = string.Format(" where e.usa_sat_nfce = {0} ", 1);
            using (_db = new FbAdoFinanceiroContext())
            {
               // The nested repository calls open their own contexts while this reader is still
               // open inside the using block.
               return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        } 
        #endregion

        private ConfiguracaoExportacaoFinanceiro TransfomarEmLista(FbDataReader dr)
        {
            // Returned even when no row or no matching company is found; EmpresaSelecionada then
            // keeps its initial value.
            ConfiguracaoExportacaoFinanceiro configuracaoExportacaoFinanceiro = new ConfiguracaoExportacaoFinanceiro();

            //pegar os dados da Empresa
            if (dr.Read())
            {
                // The company from the general repository whose CNPJ matches the row that was read is used.
                var cnpjLido = Convert.ToString(dr["cnpj"]);
                // Both sides are compared as strings, so the CNPJ must be formatted the same way
                // in both sources to match.
                var empresa = _empresaRepository.ObterTodos().FirstOrDefault(x => Convert.ToString(x.Cnpj) == cnpjLido);
                if (empresa != null)
                    configuracaoExportacaoFinanceiro.EmpresaSelecionada = _empresaFinanceiroRepository.ObterPorCnpj(empresa.Cnpj);
            }
            return configuracaoExportacaoFinanceiro;
        }

    }
}
