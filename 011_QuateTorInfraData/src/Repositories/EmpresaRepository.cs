/*
 * Maps companies to three Firebird tables (empresa, empresa_endereco and empresa_configuracao) by
 * building SQL text with string.Format and running it through a new FbAdoPDVContext for each call.
 * Incluir takes a new id from generator GEN_EMPRESA_ID and uses it as the key of all three rows,
 * so the address and configuration ids equal the company id. Alterar depends on that when it
 * updates those rows by EmpresaId. Reads append a where clause to StrSelect, which joins the three
 * tables, and TransfomarEmLista turns each row into an Empresa. Text values pass through
 * EscaparTexto before going between quotes, and removal only clears the ativo flag, which every
 * read filters on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Entities.Empresas;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories
{
    public class EmpresaRepository : IEmpresaRepository
    {
        /// <summary>
        /// Holds the context of the call in progress; every method assigns a fresh FbAdoPDVContext
        /// to it in its own using block, so it is disposed when that call ends.
        /// </summary>
        FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                // Both joins are inner joins, so a company with no matching address or
                // configuration row is not returned at all. The zenroren ids and
                // venda_fora_estabelecimento are coalesced to 0 so that a null column still parses
                // in TransfomarEmLista; callers append a where clause that uses the aliases e, ee
                // and ec.
                return @"select e.empresa_id
                             , e.codigo
                             , e.cnpj
                             , e.inscricao_estadual
                             , e.inscricao_municipal
                             , e.razao_social
                             , e.nome_fantasia
                             , e.contato
                             , e.telefone
							 , e.email
                             , e.data_cadastro
                             , e.data_alteracao
                             , e.ativo
                             , coalesce(e.zenroren_id, 0) as zenroren_id
                             , coalesce(e.zenroren_cliente_id, 0) as zenroren_cliente_id
                             , ee.empresa_endereco_id
                             , ee.logradouro
                             , ee.numero
                             , ee.complemento
                             , ee.bairro
                             , ee.municipio
                             , ee.cep
                             , ee.uf
                             , ec.empresa_configuracao_id
                             , ec.regime_tributario_id
                             , ec.regime_issqn_id
                             , ec.usa_tef
                             , ec.forma_tributacao
                             , ec.regra_calculo
                             , ec.eh_industria
                             , ec.logo
                             , ec.tipo_transmissao_sefaz
                             , ec.bloqueio_estoque_negativo_venda
                             , coalesce(ec.venda_fora_estabelecimento, 0) as venda_fora_estabelecimento
                       from empresa e
                            inner join empresa_endereco ee on(ee.empresa_endereco_id = e.empresa_endereco_id)
                            inner join empresa_configuracao ec on(ec.empresa_configuracao_id = e.empresa_configuracao_id)";
            }
        }

        /// <summary>
        /// Inserts a new company and returns the same instance with EmpresaId filled from the
        /// generator; if ObterEmpresaId reads no row it returns -1, and that value becomes the key.
        /// </summary>
        public Empresa Incluir(Empresa empresa)
        {
            // This one id becomes the key of the address row, the configuration row and the
            // company row.
            empresa.EmpresaId = ObterEmpresaId();

            // Null text fields end up as empty strings between quotes, because EscaparTexto passes
            // null on and string.Format writes null as empty; Uf is stored as the enum name.
            string strEmpresaEndereco = string.Format(@"insert into empresa_endereco (
                  empresa_endereco_id
                , logradouro
                , numero
                , complemento
                , cep
                , bairro
                , municipio
                , uf ) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}'); ",
                 
                 empresa.EmpresaId,
                 EscaparTexto(empresa.Endereco.Logradouro),
                 EscaparTexto(empresa.Endereco.Numero),
                 EscaparTexto(empresa.Endereco.Complemento),
                 EscaparTexto(empresa.Endereco.Cep),
                 EscaparTexto(empresa.Endereco.Bairro),
                 EscaparTexto(empresa.Endereco.Municipio),
                 empresa.Endereco.Uf.ToString());

            // Enum settings are stored as the integer from GetHashCode, the boolean ones as 1 or
            // 0, and logo as quoted text; tipo_transmissao_sefaz is left out here and is written
            // only by DefinirTipoTransmissaoSefaz.
            string strEmpresaConfiguracao = string.Format(@"insert into empresa_configuracao (
                    empresa_configuracao_id
                  , regime_tributario_id
                  , regime_issqn_id
                  , usa_tef
                  , forma_tributacao
                  , regra_calculo
                  , eh_industria
                  , bloqueio_estoque_negativo_venda
                  , venda_fora_estabelecimento
                  , logo
                ) values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, '{9}'); ",
                empresa.EmpresaId,
                empresa.Configuracao.RegimeTributario.GetHashCode(),
                empresa.Configuracao.RegimeIssQn.RegimeIssQnId,
                empresa.Configuracao.UsaTef ? 1 : 0,
                empresa.Configuracao.FormaTributacao.GetHashCode(),
                empresa.Configuracao.RegraCalculo.GetHashCode(),
                empresa.Configuracao.EhIndustria ? 1 : 0,
                empresa.Configuracao.BloqueioEstoqueNegativoVenda.GetHashCode(),
                empresa.Configuracao.VendaForaEstabelecimento ? 1 : 0,
                EscaparTexto(empresa.Configuracao.Logo));

            // data_cadastro gets today's date as day, month and year separated by dots, ativo
            // starts at 1, and both reference columns receive EmpresaId; data_alteracao is not
            // written, which is why TransfomarEmLista checks it for DBNull.
            string strEmpresa = string.Format(@"insert into empresa (
                  empresa_id
                , codigo
                , cnpj
                , inscricao_estadual
                , inscricao_municipal
                , razao_social
                , nome_fantasia
                , contato
                , telefone
                , email
                , data_cadastro
                , ativo
                , empresa_endereco_id
                , empresa_configuracao_id ) values ({0},'{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}','{11}', {12}, {13}); ",
                 empresa.EmpresaId,
                 EscaparTexto(empresa.Codigo),
                 EscaparTexto(empresa.Cnpj),
                 EscaparTexto(empresa.InscricaoEstadual),
                 EscaparTexto(empresa.InscricaoMunicipal),
                 EscaparTexto(empresa.RazaoSocial),
                 EscaparTexto(empresa.NomeFantasia),
                 EscaparTexto(empresa.Contato),
                 EscaparTexto(empresa.Telefone),
                 EscaparTexto(empresa.Email),
                 DateTime.Now.Date.ToString("dd.MM.yyyy"),
                 1,
                 empresa.EmpresaId,
                 empresa.EmpresaId);

            // The address and configuration rows are inserted before the company row that points
            // to them; each statement runs as its own ExecutaComando call.
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strEmpresaEndereco);
                _db.ExecutaComando(strEmpresaConfiguracao);
                _db.ExecutaComando(strEmpresa);
            }

            return empresa;
        }

        /// <summary>
        /// Updates all three rows of a company; the address and configuration rows are found by
        /// empresa.EmpresaId, matching the keys Incluir gave them, not by the ids loaded into
        /// Endereco or Configuracao.
        /// </summary>
        public void Alterar(Empresa empresa)
        {
            // Uf is passed as the enum itself, which string.Format writes by name, the same text
            // that Incluir stores.
            string strEmpresaEndereco = string.Format(@"update empresa_endereco set 
                  logradouro = '{0}'
                , numero = '{1}'
                , complemento = '{2}'
                , cep = '{3}'
                , bairro = '{4}'
                , municipio = '{5}'
                , uf = '{6}' where empresa_endereco_id = {7} ",
                EscaparTexto(empresa.Endereco.Logradouro),
                EscaparTexto(empresa.Endereco.Numero),
                EscaparTexto(empresa.Endereco.Complemento),
                EscaparTexto(empresa.Endereco.Cep),
                EscaparTexto(empresa.Endereco.Bairro),
                EscaparTexto(empresa.Endereco.Municipio),
                empresa.Endereco.Uf,
                empresa.EmpresaId);

            string strEmpresaConfiguracao = string.Format(@"update empresa_configuracao set
                regime_tributario_id = {0},
                regime_issqn_id = {1},
                usa_tef = {2},
                forma_tributacao = {3},
                regra_calculo = {4},
                eh_industria = {5},
                bloqueio_estoque_negativo_venda = {6},
                venda_fora_estabelecimento = {7},
                logo = '{8}' where empresa_configuracao_id = {9} ",
                empresa.Configuracao.RegimeTributario.GetHashCode(),
                empresa.Configuracao.RegimeIssQn.RegimeIssQnId,
                empresa.Configuracao.UsaTef ? 1 : 0,
                empresa.Configuracao.FormaTributacao.GetHashCode(),
                empresa.Configuracao.RegraCalculo.GetHashCode(),
                empresa.Configuracao.EhIndustria ? 1 : 0,
                empresa.Configuracao.BloqueioEstoqueNegativoVenda.GetHashCode(),
                empresa.Configuracao.VendaForaEstabelecimento ? 1 : 0,
                EscaparTexto(empresa.Configuracao.Logo),
                empresa.EmpresaId);

            // Only data_alteracao gets today's date; data_cadastro and ativo are left untouched,
            // so updating a removed company does not make it active again.
            string strEmpresa = string.Format(@"update empresa set 
                  codigo = '{0}'
                , cnpj = '{1}'
                , inscricao_estadual = '{2}'
                , inscricao_municipal = '{3}'
                , razao_social = '{4}'
                , nome_fantasia = '{5}'
                , contato = '{6}'
                , telefone = '{7}'
                , email = '{8}'
                , data_alteracao = '{9}' where empresa_id = {10} ",
                                     EscaparTexto(empresa.Codigo),
                                     EscaparTexto(empresa.Cnpj),
                                     EscaparTexto(empresa.InscricaoEstadual),
                                     EscaparTexto(empresa.InscricaoMunicipal),
                                     EscaparTexto(empresa.RazaoSocial),
                                     EscaparTexto(empresa.NomeFantasia),
                                     EscaparTexto(empresa.Contato),
                                     EscaparTexto(empresa.Telefone),
                                     EscaparTexto(empresa.Email),
                                     DateTime.Now.Date.ToString("dd.MM.yyyy"),
                                     empresa.EmpresaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strEmpresaEndereco);
                _db.ExecutaComando(strEmpresaConfiguracao);
                _db.ExecutaComando(strEmpresa);
            }
        }

        /// <summary>
        /// The rows stay in place, but ativo = 0 hides the company from ObterPorId, ObterTodos and
        /// ObterPorCodigo.
        /// </summary>
        public void Excluir(int empresaId)
        {
            string strSql = string.Format(@"update empresa set 
                                            ativo = 0
                                            where empresa_id = {0} ", empresaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Writes both external ids on the company row only; reads return 0 for either one while
        /// its column is null.
        /// </summary>
        public void DefinirZenrorenIdEClienteId(int empresaId, int zenrorenId, int clienteId)
        {
            string strSql = string.Format(@"update empresa set 
                                            zenroren_id = {0},
                                            zenroren_cliente_id = {1}
                                            where empresa_id = {2} ", zenrorenId, clienteId, empresaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Keyed by the configuration id, which equals EmpresaId for companies created by Incluir;
        /// the enum is written as its GetHashCode integer.
        /// </summary>
        public void DefinirTipoTransmissaoSefaz(int empresaConfiguracaoId, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {            
            string strSql = string.Format(@"update empresa_configuracao set 
                tipo_transmissao_sefaz = {0} where empresa_configuracao_id = {1}; ",
                tipoTransmissaoSefaz.GetHashCode(), empresaConfiguracaoId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Returns null when no active company has that id, because FirstOrDefault on an empty list
        /// gives null.
        /// </summary>
        public Empresa ObterPorId(int empresaId)
        {
            string strWhere = string.Format(" where e.ativo = 1 and e.empresa_id = {0}", empresaId);
            
            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                // The list is fully read while the context is still open, before the using block
                // disposes it.
                return TransfomarEmLista(dr).FirstOrDefault();   
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when there are no active companies.
        /// </summary>
        public IEnumerable<Empresa> ObterTodos()
        {
            string strWhere = " where e.ativo = 1";

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr);   
            }
        }

        /// <summary>
        /// The code is compared as quoted text after its quotes are doubled; if several active rows
        /// share a code, the first one read is returned.
        /// </summary>
        public Empresa ObterPorCodigo(string codigo)
        {
            string strWhere = string.Format(" where e.ativo = 1 and e.codigo = '{0}'", EscaparTexto(codigo));

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr).FirstOrDefault();
            }
        }

        /// <summary>
        /// Advances generator GEN_EMPRESA_ID by one and reads the new value from the single-row
        /// RDB$DATABASE table; this runs on its own connection, separate from the inserts that
        /// follow.
        /// </summary>
        private int ObterEmpresaId()
        {
            string strSql = "SELECT GEN_ID(GEN_EMPRESA_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader drId = _db.ExecutaComandoComRetorno(strSql);

                if (drId.Read())
                    return int.Parse(drId["id"].ToString());

                // Reached only when the query yields no row.
                return -1;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Reads every remaining row of the reader into a new Empresa and returns the list; zero
        /// rows give an empty list.
        /// </summary>
        private IEnumerable<Empresa> TransfomarEmLista(FbDataReader dr)
        {
            var empresas = new List<Empresa>();            

            while (dr.Read())
            {
                var empresa = new Empresa();
                // A null column turns into an empty string through ToString, and int.Parse or
                // DateTime.Parse throws on that, so the id and date columns read here must be
                // filled.
                empresa.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                empresa.Codigo = dr["codigo"].ToString();
                empresa.Cnpj = dr["cnpj"].ToString().RemoveMascaras();
                empresa.InscricaoEstadual = dr["inscricao_estadual"].ToString().RemoveMascaras();
                empresa.InscricaoMunicipal = dr["inscricao_municipal"].ToString().RemoveMascaras();
                empresa.RazaoSocial = dr["razao_social"].ToString();
                empresa.NomeFantasia = dr["nome_fantasia"].ToString();
                empresa.Contato = dr["contato"].ToString();
                empresa.Telefone = dr["telefone"].ToString();
                empresa.Email = dr["email"].ToString();
                empresa.DataCadastro = DateTime.Parse(dr["data_cadastro"].ToString());
                // Any value other than "0" counts as active, so a null ativo, which reads as empty
                // text, becomes true.
                empresa.Ativo = dr["ativo"].ToString().Equals("0") ? false : true;
                empresa.ZenrorenId = int.Parse(dr["zenroren_id"].ToString());
                empresa.ZenrorenClienteId = int.Parse(dr["zenroren_cliente_id"].ToString());

                // Only Alterar writes data_alteracao, so a company that was never updated has it
                // null and DataAlteracao keeps its default.
                if (dr["data_alteracao"] != DBNull.Value)
                    empresa.DataAlteracao = DateTime.Parse(dr["data_alteracao"].ToString());

                empresa.Endereco.EmpresaEnderecoId = int.Parse(dr["empresa_endereco_id"].ToString());
                empresa.Endereco.Logradouro = dr["logradouro"].ToString();
                empresa.Endereco.Numero = dr["numero"].ToString().Trim();
                empresa.Endereco.Complemento = dr["complemento"].ToString();
                empresa.Endereco.Bairro = dr["bairro"].ToString();
                empresa.Endereco.Municipio = dr["municipio"].ToString();
                empresa.Endereco.Cep = dr["cep"].ToString();
                EnumEstadoSiglaUf enumUf;
                // Matches the stored enum name ignoring case; if parsing fails, TryParse leaves
                // the enum's zero value, so an unknown uf becomes that value without an error.
                Enum.TryParse(dr["uf"].ToString(), true, out enumUf);
                empresa.Endereco.Uf = enumUf;

                empresa.Configuracao.EmpresaConfiguracaoId = int.Parse(dr["empresa_configuracao_id"].ToString());
                EnumRegimeTributario regTributarioEnum;
                // Numeric text such as "3" parses to the enum value 3, which mirrors the
                // GetHashCode integer written by Incluir and Alterar; the same holds for the enum
                // columns that follow.
                Enum.TryParse(dr["regime_tributario_id"].ToString(), true, out regTributarioEnum);
                empresa.Configuracao.RegimeTributario = regTributarioEnum;
                empresa.Configuracao.RegimeIssQn.RegimeIssQnId = int.Parse(dr["regime_issqn_id"].ToString());
                empresa.Configuracao.UsaTef = dr["usa_tef"].ToString().Equals("0") ? false : true;
                EnumRegraCalculo regraCalculo;
                Enum.TryParse(dr["regra_calculo"].ToString(), out regraCalculo);
                empresa.Configuracao.RegraCalculo = regraCalculo;
                EnumFormaTributacao formaTributacao;
                Enum.TryParse(dr["forma_tributacao"].ToString(), out formaTributacao);
                empresa.Configuracao.FormaTributacao = formaTributacao;
                empresa.Configuracao.EhIndustria = dr["eh_industria"].ToString().Equals("0") ? false : true;
                empresa.Configuracao.Logo = dr["logo"].ToString();
                EnumTipoTransmissaoSefaz enumTipoTransmissao;
                Enum.TryParse(dr["tipo_transmissao_sefaz"].ToString(), out enumTipoTransmissao);
                empresa.Configuracao.TipoTransmissaoSefaz = enumTipoTransmissao;
                EnumEmpresaBloqueioEstoqueNegativoVenda enumBloqueioEstoqueNegativoVenda;
                Enum.TryParse(dr["bloqueio_estoque_negativo_venda"].ToString(), out enumBloqueioEstoqueNegativoVenda);
                empresa.Configuracao.BloqueioEstoqueNegativoVenda = enumBloqueioEstoqueNegativoVenda;
                // Coalesced to 0 in StrSelect, so a null column reads as false here.
                empresa.Configuracao.VendaForaEstabelecimento = dr["venda_fora_estabelecimento"].ToString().Equals("0") ? false : true;

                empresas.Add(empresa);
            }
            return empresas;
        }
    }
}
