/*
 * Loads companies from the Firebird empresa table and maps each row into an Empresa with its
 * address, contact, status, activity, flags and per-company configuration fields. Each public
 * query opens a fresh FbAdoContabilContext, runs the shared select with an optional id filter, and
 * passes the reader to TransfomarEmLista. That method first loads every configuration row through
 * a second context of its own, then attaches the matching ones to each company. Results are built
 * into lists before the using blocks dispose their contexts.
 */
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.TorviRel.Repositories.Empresas
{
    public class EmpresaRepository : IEmpresaRepository, IDisposable
    {
        #region Atributos Privados

        private FbAdoContabilContext _db;

        /// <summary>
        /// The coalesce on the two flag columns turns null into 0, so the later int.Parse never
        /// receives an empty string. The trailing space lets a where clause be appended directly.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select e.id, e.codigo, e.cnpj, e.inscricao_estadual, e.razao_social, e.nome_fantasia, e.atividade_emp, " +
                    "e.bairro, e.complemento, e.cei, e.cep, e.data_registro, e.data_inicio_atividades, e.ddd, e.endereco, e.data_encer_atividade, " +
                    "e.fone, e.numero, e.pagina, e.email, e.cidade, e.data_registro, e.data_inicio_atividades, e.data_encer_atividade, e.uf, e.inativa, " +
                    "e.contato, e.tipo_endereco, coalesce(e.usa_balanca, 0) as usa_balanca, coalesce(e.usa_sat_nfce, 0) as usa_sat_nfce from empresa e ";
            }
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Reads configuration rows for all companies at once, one per joined pair of field
        /// definition and company value, then removes duplicates by field id and company.
        /// </summary>
        private IEnumerable<EmpresaConfiguracao> ObterConfiguracoes()
        {
            var listaConfiguracoes = new List<EmpresaConfiguracao>();
            var novaLista = new List<EmpresaConfiguracao>();

            // Uses its own context and assigns it to _db, so the field ends up holding this
            // context, which the using block has already disposed.
            using (_db = new FbAdoContabilContext())
            {
                var strSelect = @"select c.id, c.descricao, e.id_empresa, e.id_campo, e.data, e.campo_string, coalesce(e.campo_numerico, 0) as campo_numerico from campos_empresa c
                                  inner join empresa_campos e on (e.id_campo = c.id) ";

                var dr = _db.ExecutaComandoComRetorno(strSelect);

                // A null data is not parsed, since ToString gives an empty string for DBNull; the
                // default date is kept instead. Only campo_numerico is protected by the
                // coalesce in the select.
                while (dr.Read())
                {
                    listaConfiguracoes.Add(new EmpresaConfiguracao()
                    {
                        EmpresaConfiguracaoId = int.Parse(dr["id"].ToString()),
                        EmpresaId = int.Parse(dr["id_empresa"].ToString()),
                        Descricao = dr["descricao"].ToString(),
                        Data = dr["data"] == System.DBNull.Value ? default(DateTime) : DateTime.Parse(dr["data"].ToString()),
                        CampoString = dr["campo_string"].ToString(),
                        CampoNumerico = decimal.Parse(dr["campo_numerico"].ToString()),
                    });
                }

                // Walks backwards and keeps the first row seen for each id and company, so on
                // duplicates the row read last wins. The match is on the field id and company
                // together. With rows (id 5, company 1) then (id 5, company 2), both companies
                // keep field 5.
                for (int i = listaConfiguracoes.Count - 1; i >= 0; i--)
                {
                    if (!novaLista.Exists(x => x.EmpresaConfiguracaoId == listaConfiguracoes[i].EmpresaConfiguracaoId && x.EmpresaId == listaConfiguracoes[i].EmpresaId))
                    {
                        novaLista.Add(listaConfiguracoes[i]);
                    }
                }

                // The list is complete before the using block disposes the context, so the caller
                // never depends on the closed reader.
                return novaLista;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns null when no company has the given id, through FirstOrDefault on an empty list.
        /// </summary>
        public Empresa ObterPorId(int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                // TransfomarEmLista reads every row into a list before the using block disposes
                // the context that owns the reader.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this._strSelect + $" where e.id = {empresaId} "))
                    .FirstOrDefault();
            }
        }

        public IEnumerable<Empresa> ObterTodas()
        {
            using (_db = new FbAdoContabilContext())
            {
                // An empty table gives an empty list, not null.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this._strSelect));
            }
        }

        #endregion

        #region Métodos Privados

        private IEnumerable<Empresa> TransfomarEmLista(FbDataReader dr)
        {
            // Loaded once per call and before any company row is read, covering every company even
            // when the select filters by id.
            var configuracoes = this.ObterConfiguracoes();

            var empresas = new List<Empresa>();

            while (dr.Read())
            {
                var empresa = new Empresa();

                // id and codigo must be non-null numbers: a null gives an empty string, and
                // int.Parse throws FormatException.
                empresa.EmpresaId = int.Parse(dr["id"].ToString());
                empresa.Codigo = int.Parse(dr["codigo"].ToString());
                empresa.Cnpj = dr["cnpj"].ToString();
                empresa.Cei = dr["cei"].ToString();
                empresa.InscricaoEstadual = dr["inscricao_estadual"].ToString();
                empresa.RazaoSocial = dr["razao_social"].ToString();
                empresa.NomeFantasia = dr["nome_fantasia"].ToString();
                // A null date leaves the property at whatever value the new Empresa already holds.
                if (dr["data_registro"] != System.DBNull.Value)
                {
                    empresa.DataCadastro = DateTime.Parse(dr["data_registro"].ToString());
                }

                if (dr["data_inicio_atividades"] != System.DBNull.Value)
                {
                    empresa.DataInicioAtividade = DateTime.Parse(dr["data_inicio_atividades"].ToString());
                }

                if (dr["data_encer_atividade"] != System.DBNull.Value)
                {
                    empresa.DataEncerramentoAtividade = DateTime.Parse(dr["data_encer_atividade"].ToString());
                }


                var status = new EmpresaStatus();
                // Numeric text such as "1" maps to the enum member with that value; text that does
                // not parse leaves status at the enum's default value of 0.
                Enum.TryParse(dr["inativa"].ToString(), out status);
                empresa.Status = status;

                var atividade = new EmpresaAtividade();
                Enum.TryParse(dr["atividade_emp"].ToString(), out atividade);
                empresa.AtividadeEmpresarial = atividade;

                // Only the value 1 gives true; 0, including a null turned into 0 by the coalesce,
                // and any other number give false.
                empresa.UtilizaBalanca = int.Parse(dr["usa_balanca"].ToString()) == 1 ? true : false;

                empresa.UtilizaSatNfce = int.Parse(dr["usa_sat_nfce"].ToString()) == 1 ? true : false;

                // A company with no configuration rows gets an empty list, not null.
                empresa.Configuracoes = configuracoes.Where(x => x.EmpresaId == empresa.EmpresaId).ToList();

                // Null text columns become empty strings, because DBNull's ToString returns an
                // empty string.
                empresa.Endereco.TipoEndereco = dr["tipo_endereco"].ToString();
                empresa.Endereco.Logradouro = dr["endereco"].ToString();
                empresa.Endereco.Numero = dr["numero"].ToString();
                empresa.Endereco.Complemento = dr["complemento"].ToString();
                empresa.Endereco.Cep = dr["cep"].ToString();
                empresa.Endereco.Bairro = dr["bairro"].ToString();
                empresa.Endereco.Municipio = dr["cidade"].ToString();
                empresa.Endereco.Uf = dr["uf"].ToString();

                empresa.Contato.Nome = dr["contato"].ToString();
                empresa.Contato.Ddd = dr["ddd"].ToString();
                empresa.Contato.Telefone = dr["fone"].ToString();
                empresa.Contato.Email = dr["email"].ToString();
                empresa.Contato.Site = dr["pagina"].ToString();

                empresas.Add(empresa);
            }

            return empresas;
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// Disposes only the context last assigned to _db, and does nothing if no query has run.
        /// Because the using blocks have already disposed that context, its own state check stops a
        /// second close.
        /// </summary>
        public void Dispose()
        {
            _db?.Dispose();
        }
        #endregion
    }
}
