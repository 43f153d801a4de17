/*
 * Loads companies from the empresa table of the financial database and maps each row to an Empresa
 * with address, phone and configuration. Every lookup appends a where clause on usa_sat_nfce, plus
 * one on cnpj or id, to StrSelect. It runs the query in a fresh context and materialises the rows
 * through TransfomarEmLista. The tax regime and taxation form come from the newest empresa_campos
 * value per company for field ids 47 and 43, translated by switch statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;
 

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class EmpresaFinanceiroRepository: IEmpresaFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;

        public string StrSelect
        {
            get
            {
                // Codigo falls back to the id and ddd falls back to '' when null. The two
                // correlated subqueries pick this company's row with the latest data, and they
                // return null when none exists.
                return "select e.id, "+
                       "   coalesce(e.codigo, e.id) as codigo, " +
                       "   e.nome_fantasia, "+
                       "   e.razao_social, "+
                       "   e.cnpj, " +
                       "   e.inscricao_estadual, " +
                       "   e.contato,  "+
                       "   coalesce(e.ddd, '') as ddd, " +
                       "   e.fone, " +
                       "   e.email, " +
                       "   e.usa_sat_nfce, " +
                       "   e.endereco, " +
                       "   e.numero, " +
                       "   e.complemento, "+
                       "   e.cep, " +
                       "   e.bairro, " +  
                       "   e.cidade, "+
                       "   coalesce(e.industria_equiparada, 0) as industria_equiparada, "+
                       "   e.uf, "+
                       "   coalesce(e.bloquear_venda, 0) as bloquear_venda, "+
                       "   coalesce(e.usa_sat_nfce, 0) as usa_sat_nfce, "+
                       "   (select first(1) ec.campo_numerico from empresa_campos ec where ec.id_empresa = e.id and ec.id_campo = 47 order by ec.data desc) as regime_tributario, " +
                       "   (select first(1) ec.campo_numerico from empresa_campos ec where ec.id_empresa = e.id and ec.id_campo = 43 order by ec.data desc) as forma_tributacao "+
                       "   from empresa e " ;
            }
          
        }

       
        /// <summary>
        /// Only companies with usa_sat_nfce = 1 match. The CNPJ is compared as stored text after
        /// its quotes are doubled, and null is returned when nothing matches.
        /// </summary>
        public Empresa ObterPorCnpj(string cnpj)
        {
            var strWhere = string.Format(" where e.usa_sat_nfce = {0} and e.cnpj = '{1}'", 1, (cnpj ?? string.Empty).Replace("'", "''"));
            using (_db = new FbAdoFinanceiroContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect +  strWhere)).FirstOrDefault();
            }

        }

     
        /// <summary>
        /// Same filter as ObterPorCnpj but by numeric id. Returns null when the company is absent
        /// or its usa_sat_nfce is not 1.
        /// </summary>
        public Empresa ObterPorId(int empresaId)
        {
            var strWhere = string.Format(" where e.usa_sat_nfce = {0} and e.id = {1}", 1, empresaId);
            using (_db = new FbAdoFinanceiroContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect +  strWhere)).FirstOrDefault();
            }

        }

        public IEnumerable<Empresa> ObterTodos() 
        {
            // Accepts any positive usa_sat_nfce, whereas the single-company lookups require
            // exactly 1.
            var strWhere = " where e.usa_sat_nfce > 0";
            using (_db = new FbAdoFinanceiroContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }

        #region > Converter Objetos do Banco em Lista de Objetos
        /// <summary>
        /// Each enum is parsed case-sensitively with TryParse, so an unknown value leaves the enum
        /// at its default instead of throwing.
        /// </summary>
        private IEnumerable<Empresa> TransfomarEmLista(FbDataReader dr)
        {
            List<Empresa> listEmpresa = new List<Empresa>();
            while (dr.Read())
            {
                Empresa empresa = new Empresa();
                EnumEstadoSiglaUf estadoSiglaUf;
                EnumTipoTransmissaoSefaz tipoTransmissaoSefaz;
                EnumEmpresaBloqueioEstoqueNegativoVenda bloquioNegVenda;
    
                empresa.EmpresaId = int.Parse(dr["id"].ToString());
                empresa.Codigo = dr["codigo"].ToString();
                empresa.NomeFantasia = dr["nome_fantasia"].ToString();
                empresa.RazaoSocial = dr["razao_social"].ToString();
                empresa.Cnpj = dr["cnpj"].ToString();
                empresa.InscricaoEstadual = dr["inscricao_estadual"].ToString();
                empresa.Email = dr["email"].ToString();
                empresa.Contato = dr["contato"].ToString();
                // Trimmed after coalescing, so a null DDD becomes '' and only the phone is kept.
                string ddd = dr["ddd"].ToString().Trim();
                string telefoneComDDD = "";
                if (!string.IsNullOrEmpty(ddd))
                {
                    // A DDD of three or more characters loses its first character, e.g. '(19'
                    // becomes '19', while a two-character DDD such as '19' is kept. The phone is
                    // appended directly, so '19' and '33334444' give '1933334444'.
                    if (ddd.Length > 2)// está no formato (19)
                    {
                        telefoneComDDD = ddd.Substring(1);  //retira o abre parênteses do DDD
                    }
                    else
                    {
                        telefoneComDDD = ddd;
                    }
                }

                telefoneComDDD += dr["fone"].ToString();
                empresa.Telefone = telefoneComDDD;
                empresa.Endereco.Logradouro = dr["endereco"].ToString();
                empresa.Endereco.Numero = dr["numero"].ToString();
                empresa.Endereco.Complemento = dr["complemento"].ToString();
                empresa.Endereco.Cep = dr["cep"].ToString();
                empresa.Endereco.Bairro = dr["bairro"].ToString();
                empresa.Endereco.Municipio = dr["cidade"].ToString();
                // Any value other than the text '0' marks the company as an industry, e.g. '1' or
                // '2'.
                empresa.Configuracao.EhIndustria = dr["industria_equiparada"].ToString().Equals("0") ? false : true;
                // The numeric usa_sat_nfce value is mapped directly onto EnumTipoTransmissaoSefaz.
                Enum.TryParse(dr["usa_sat_nfce"].ToString(), out tipoTransmissaoSefaz);
                empresa.Configuracao.TipoTransmissaoSefaz = tipoTransmissaoSefaz;
                Enum.TryParse(dr["uf"].ToString(), out estadoSiglaUf);
                empresa.Endereco.Uf = estadoSiglaUf;
                Enum.TryParse(dr["bloquear_venda"].ToString(), out bloquioNegVenda);
                empresa.Configuracao.BloqueioEstoqueNegativoVenda = bloquioNegVenda;

                // Codes 1, 2, 3, 6 and 7 map to LucroPresumido. Codes 90, 91 and 92 map to
                // SimplesNacional, and so does every other value, including the empty string that
                // a null subquery result yields.
                switch (dr["regime_tributario"].ToString())
                {
                    case "1":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.LucroPresumido;
                        break;
                    case "2":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.LucroPresumido;
                        break;
                    case "3":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.LucroPresumido;
                        break;
                    case "6":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.LucroPresumido;
                        break;
                    case "7":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.LucroPresumido;
                        break;
                    case "90":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
                        break;
                    case "91":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
                        break;
                    case "92":
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
                        break;
                    default:
                        empresa.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
                        break;
                }

                // Only 0, 1 and 3 are translated. Any other code, such as 2 or a missing value,
                // leaves FormaTributacao as the Empresa object already holds it.
                switch (dr["forma_tributacao"].ToString())
                {
                    case "0":
                        empresa.Configuracao.FormaTributacao = EnumFormaTributacao.Nenhum;
                        break;
                    case "1":
                        empresa.Configuracao.FormaTributacao = EnumFormaTributacao.Entrada;
                        break;
                    case "3":
                        empresa.Configuracao.FormaTributacao = EnumFormaTributacao.Saida;
                        break;
                }

                listEmpresa.Add(empresa);
            }
            return listEmpresa;
        }
        #endregion


    }
}
