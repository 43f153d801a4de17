/*
 * Stores clients and their linked systems in Firebird by building SQL text and running it through
 * AtualizacaoSistemaContext. Each public method opens its own context in a using block and assigns
 * it to _db, and new ids are taken from database generators before inserts. Reads share one joined
 * SELECT, and TransfomarEmLista folds its rows into Cliente objects with their Sistemas filled in.
 * Text values pass through Escapar before going into the SQL, and dates are written as separate
 * dd.MM.yyyy and HH:mm:ss strings. Lookups by system link return the ClienteSistema taken from
 * inside the rebuilt Cliente.
 */
using FirebirdSql.Data.FirebirdClient;
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.InfraData.Context;
using Zenroren.AtualizadorOnline.Server.Interfaces.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenroren.AtualizadorOnline.Server.InfraData.Repository
{
    public class ClienteRepository : IClienteRepository, IDisposable
    {
        /// <summary>
        /// Replaced by every method's using block, so after any call it refers to the context that
        /// the most recent call opened and disposed.
        /// </summary>
        AtualizacaoSistemaContext _db;
        public ClienteRepository() { _db = new AtualizacaoSistemaContext(); }

        /// <summary>
        /// The left joins give one row per linked system, or a single row with null link columns
        /// for a client that has none. Both ativo columns are aliased so the client, link and
        /// system flags can be told apart.
        /// </summary>
        public string StrSelect
        {
            get { return "select c.*, cs.cliente_sistema_id, cs.sistema_id, cs.atualizacao_id, cs.chave_registro_individual, cs.data_atualizacao, cs.hora_atualizacao, cs.ativo as ativo_cliente_sistema, cs.observacao, s.nome, s.ativo as ativo_sistema from cliente c left join cliente_sistema cs on (cs.cliente_id = c.cliente_id) left join sistema s on (s.sistema_id = cs.sistema_id) "; }
        }

        public Cliente Incluir(Cliente obj)
        {
            // The id comes from a generator call on its own connection before the insert runs. If
            // the generator returns no row, the -1 sentinel is what gets inserted.
            obj.ClienteId = ObterNovoId();
            string strIncluir = string.Format("insert into cliente ( cliente_id, data_cadastro, hora_cadastro, razao_social, cnpj, email, ativo ) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', {6}); ", obj.ClienteId, DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"), Escapar(obj.RazaoSocial), Escapar(obj.Cnpj), Escapar(obj.Email), obj.Ativo ? 1 : 0);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strIncluir);
            }
            // Only ClienteId is set on the returned object. DataHoraCadastro keeps whatever the
            // caller gave it, even though the row gets the current date and time.
            return obj;
        }

        public void Atualizar(Cliente obj)
        {
            // The registration date and time are left unchanged.
            string strAtualizar = string.Format("update cliente set razao_social = '{0}', cnpj = '{1}', email = '{2}', ativo = '{3}' where cliente_id = {4}; ", Escapar(obj.RazaoSocial), Escapar(obj.Cnpj), Escapar(obj.Email), obj.Ativo ? 1 : 0, obj.ClienteId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strAtualizar);
            }
        }

        public ClienteSistema IncluirClienteSistema(ClienteSistema obj)
        {
            obj.ClienteSistemaId = ObterNovoClienteSistemaId();
            // The ids are read from obj.Cliente and obj.Sistema, not from obj.ClienteId or
            // obj.SistemaId, so both navigation objects must be set. atualizacao_id and the update
            // date are not written here, so they stay null until AlterarAtualizacaoDoSistema runs.
            string strIncluir = string.Format("insert into cliente_sistema ( cliente_sistema_id, cliente_id, sistema_id, ativo, chave_registro_individual, observacao ) values ({0}, {1}, {2}, {3}, '{4}', '{5}'); ", obj.ClienteSistemaId, obj.Cliente.ClienteId, obj.Sistema.SistemaId, obj.Ativo ? 1 : 0, Escapar(obj.ChaveRegistroIndividual), Escapar(obj.Observacao));
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strIncluir);
            }
            return obj;
        }

        public void AlterarClienteSistema(ClienteSistema obj)
        {
            // The cliente and sistema links cannot be changed here; only the key, the active flag
            // and the note are updated.
            string strAlterar = string.Format("update cliente_sistema set chave_registro_individual = '{0}', ativo = {1}, observacao = '{2}' where cliente_sistema_id = {3}; ", Escapar(obj.ChaveRegistroIndividual), obj.Ativo ? 1 : 0, Escapar(obj.Observacao), obj.ClienteSistemaId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strAlterar);
            }
        }

        public void AlterarAtualizacaoDoSistema(long atualizacaoId, int clienteSistemaId)
        {
            // Records which update a link last received, stamped with the server's current time,
            // for example "05.03.2024" and "14:30:00".
            string strAlterar = string.Format("update cliente_sistema set data_atualizacao = '{0}', hora_atualizacao = '{1}', atualizacao_id = {2} where cliente_sistema_id = {3}; ", DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"), atualizacaoId, clienteSistemaId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strAlterar);
            }
        }

        public Cliente ObterPorId(int id)
        {
            string strWhere = string.Format(" where c.cliente_id = {0} ", id);
            using (_db = new AtualizacaoSistemaContext())
            {
                // Returns null when no row matches.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public Cliente ObterPorCnpj(string cnpj)
        {
            string strWhere = string.Format(" where c.cnpj = '{0}' ", Escapar(cnpj));
            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public ClienteSistema ObterPorChaveRegistroIndividual(string chaveRegistroIndividual)
        {
            // The filter is on the joined link rows, so the rebuilt client holds only matching
            // links, and a client with no links can never match.
            string strWhere = string.Format(" where cs.chave_registro_individual = '{0}' ", Escapar(chaveRegistroIndividual));
            using (_db = new AtualizacaoSistemaContext())
            {
                var cliente = TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
                if (cliente == null)
                    return null;

                // string.Equals compares ordinally, so this second check keeps only an exact
                // match. If the database matched a key that differs only in case, the result is
                // null.
                return cliente.Sistemas.FirstOrDefault(x => x.ChaveRegistroIndividual.Equals(chaveRegistroIndividual));
            }
        }

        public ClienteSistema ObterPorClienteSistemaId(int id)
        {
            string strWhere = string.Format(" where cs.cliente_sistema_id = {0} ", id);
            using (_db = new AtualizacaoSistemaContext())
            {
                var cliente = TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
                if (cliente == null)
                    return null;

                // The WHERE clause leaves only this link, so this picks it out of the rebuilt
                // client.
                return cliente.Sistemas.FirstOrDefault(x => x.ClienteSistemaId == id);
            }
        }

        /// <summary>
        /// Only the client row is filtered; inactive links of active clients are still returned in
        /// Sistemas.
        /// </summary>
        public IEnumerable<Cliente> ObterTodos(bool apenasAtivos = true)
        {
            string strWhereAtivo = " where c.ativo = 1 ";
            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + (apenasAtivos ? strWhereAtivo : "")));
            }
        }
        /// <summary>
        /// Groups consecutive rows with the same cliente_id into one Cliente, using clienteId 0 as
        /// the marker for no client yet. Rows for ids 7, 7, 9 build client 7 with two links, add it
        /// when 9 appears, and add 9 after the loop. Rows for one client that are not adjacent
        /// produce separate Cliente objects. A reader with no rows returns an empty list.
        /// </summary>
        private IEnumerable<Cliente> TransfomarEmLista(FbDataReader dr)
        {
            List<Cliente> ret = new List<Cliente>();
            Cliente cliente = null;
            int clienteId = 0;
            while (dr.Read())
            {
                // A new id closes the previous client, which is added only if one was actually
                // started, and then begins a new one.
                if (int.Parse(dr["cliente_id"].ToString()) != clienteId)
                {
                    if(clienteId > 0)
                        ret.Add(cliente);

                    cliente = new Cliente()
                    {
                        ClienteId = int.Parse(dr["cliente_id"].ToString()),
                        DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString()),
                        RazaoSocial = dr["razao_social"].ToString(),
                        Cnpj = dr["cnpj"].ToString(),
                        Email = dr["email"].ToString(),
                        Ativo = int.Parse(dr["ativo"].ToString()) != 0,
                    };
                }
                clienteId = int.Parse(dr["cliente_id"].ToString());

                // A null cliente_sistema_id is the left-join row of a client with no links, so
                // nothing is added to Sistemas.
                if (dr["cliente_sistema_id"] != DBNull.Value)
                {
                    Sistema sistema = new Sistema()
                    {
                        SistemaId = int.Parse(dr["sistema_id"].ToString()),
                        Nome = dr["nome"].ToString(),
                        Ativo = int.Parse(dr["ativo_sistema"].ToString()) != 0
                    };
                    DateTime? dataHoraAtualizacao = null;
                    if (dr["data_atualizacao"] != DBNull.Value)
                    {
                        // Date and time are stored separately and joined for parsing. For example,
                        // 05.03.2024 and 14.30.0000 become "2024-03-05 14.30.0000", which reads
                        // the same in any culture.
                        dataHoraAtualizacao = DateTime.Parse(DateTime.Parse(dr["data_atualizacao"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_atualizacao"].ToString());
                    }
                    var ativoClienteSistema = int.Parse(dr["ativo_cliente_sistema"].ToString());

                    // Each link points back to its parent Cliente, and that Cliente's Sistemas
                    // list in turn holds the link.
                    cliente.Sistemas.Add(new ClienteSistema()
                    {
                        ClienteSistemaId = int.Parse(dr["cliente_sistema_id"].ToString()),
                        Sistema = sistema,
                        AtualizacaoId = dr["atualizacao_id"] == DBNull.Value ? 0 : int.Parse(dr["atualizacao_id"].ToString()),
                        DataHoraAtualizacao = dataHoraAtualizacao,
                        Ativo = int.Parse(dr["ativo_cliente_sistema"].ToString()) != 0,
                        ChaveRegistroIndividual = dr["chave_registro_individual"].ToString(),
                        Cliente = cliente,
                        ClienteId = cliente.ClienteId,
                        SistemaId = sistema.SistemaId,
                        Observacao = dr["observacao"].ToString()
                    });

                }
            }

            // Adds the last client built, because inside the loop a client is only added once the
            // next id appears.
            if(clienteId > 0)
                ret.Add(cliente);

            return ret;
        }

        /// <summary>
        /// Takes the next value from GEN_CLIENTE_ID; each call consumes a value even if the later
        /// insert fails. It returns -1 when no row comes back.
        /// </summary>
        int ObterNovoId()
        {
            string strSql = "SELECT GEN_ID(GEN_CLIENTE_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new AtualizacaoSistemaContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);
                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                return -1;
            }
        }

        /// <summary>
        /// Same pattern as ObterNovoId, using the GEN_CLIENTE_SISTEMA_ID generator.
        /// </summary>
        int ObterNovoClienteSistemaId()
        {
            string strSql = "SELECT GEN_ID(GEN_CLIENTE_SISTEMA_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new AtualizacaoSistemaContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);
                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                return -1;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal: "O'Neil" becomes
        /// "O''Neil". Null stays null, which string.Format renders as an empty string, giving ''.
        /// </summary>
        static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        
        /// <summary>
        /// Disposes whichever context _db holds last. Because the context only closes an open
        /// connection, this works after the method calls have already disposed it.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}
