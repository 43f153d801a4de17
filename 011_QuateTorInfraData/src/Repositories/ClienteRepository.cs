/*
 * Stores and loads clients and their addresses in a Firebird database by building SQL text and
 * running it through a fresh FbAdoPDVContext for each step. Writes add one statement per entity to
 * a StringBuilder and run it with ExecutaComandoLote. IDs come from the GEN_CLIENTE_ID and
 * GEN_CLIENTE_ENDERECO_ID generators: each is read once before its batch and set to the highest ID
 * used after it. Inserting clients always inserts their addresses afterwards, and updating clients
 * deletes and reinserts all their addresses. Reads join each client to its addresses, fold the
 * rows back into one Cliente per cliente_id, and return only active clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Data.Repositories
{
    public class ClienteRepository : IClienteRepository
    {
        /// <summary>
        /// Every method reassigns this to a new context inside a using block, so it refers to a
        /// live context only for one database step and carries no state between calls.
        /// </summary>
        private FbAdoPDVContext _db;

        /// <summary>
        /// Every read shares this column list and appends its own where clause. The left join
        /// yields one row per address, and a client with no address still appears once with null
        /// address columns, which TransfomarEmLista relies on.
        /// </summary>
        private string StrSelect
        {
            get
            {
                return @"select c.cliente_id, c.codigo, c.cnpj, c.cpf, c.inscricao_estadual, c.nome_fantasia, c.razao_social, " +
                "c.ativo, c.email, c.email_para_xml, c.telefone, c.celular, c.data_cadastro, c.data_alteracao, " +
                "ce.cliente_endereco_id, ce.descricao, ce.logradouro, ce.numero, ce.complemento, ce.bairro, " +
                "ce.cep, ce.municipio, ce.uf, ce.municipio_codigo_ibge, ce.pais, ce.pais_codigo from cliente c " +
                "left join cliente_endereco ce on(ce.cliente_id = c.cliente_id)";
            }
        }

        /// <summary>
        /// Doubles each single quote so a text value can sit inside a '...' SQL literal, e.g.
        /// O'Brien becomes O''Brien. A null stays null, and string.Format renders it as nothing, so
        /// the column receives an empty string '' rather than SQL NULL.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Inserts all clients in one batch, then their addresses. With gerarIdAutomatico, IDs are
        /// handed out one after another from the generator: if GEN_CLIENTE_ID stands at 10, GEN_ID
        /// returns 11, ultimoId starts at 10, the clients get 11, 12 and so on, and the generator
        /// is finally set to the last one. Otherwise each client keeps its own ClienteId and
        /// ultimoId tracks the largest seen, so the generator is not set below a supplied ID. The
        /// passed sequence is returned with ClienteId and address IDs filled in.
        /// </summary>
        public IEnumerable<Cliente> IncluirMuitosClientes(IEnumerable<Cliente> clientes, bool gerarIdAutomatico)
        {
            StringBuilder sb = new StringBuilder();
            // GEN_ID has already advanced the generator by one, and subtracting one makes the
            // first ++ultimoId land on that reserved value. If no client is passed, the generator
            // is set back to this value, which undoes the increment.
            long ultimoId = this.ObterNovoClienteId() - 1;

            foreach (Cliente cliente in clientes)
            {
                if (gerarIdAutomatico)
                {
                    cliente.ClienteId = ++ultimoId;
                }
                else
                {
                    ultimoId = Math.Max(ultimoId, cliente.ClienteId);
                }

                // An empty Codigo falls back to the client ID as text. The registration date is
                // today's date in dd.MM.yyyy form; the dots are literal in a .NET custom format,
                // so the text is the same under every culture. Ativo is written as 1 or 0.
                sb.Append(string.Format("insert into cliente " +
                "( cliente_id, codigo, cnpj, cpf, razao_social, nome_fantasia, email, email_para_xml, telefone, celular, " +
                "data_cadastro, ativo, inscricao_estadual ) " +
                "values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', {11}, '{12}'); ",
                cliente.ClienteId, Escapar(string.IsNullOrEmpty(cliente.Codigo) ? cliente.ClienteId.ToString() : cliente.Codigo),
                Escapar(cliente.Cnpj), Escapar(cliente.Cpf), Escapar(cliente.RazaoSocial), Escapar(cliente.NomeFantasia),
                Escapar(cliente.Email), Escapar(cliente.EmailParaXml),
                Escapar(cliente.Telefone), Escapar(cliente.Celular), DateTime.Now.Date.ToString("dd.MM.yyyy"), cliente.Ativo ? 1 : 0,
                Escapar(cliente.InscricaoEstadual)));
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(sb);
            }

            // Runs only after the batch and moves the generator to the highest ID now in use, so
            // later GEN_ID calls continue past it.
            AtualizaGeneratorCliente(ultimoId);

            // Addresses go in after their clients because each address row refers to
            // cliente.ClienteId, which is final only after the loop above.
            clientes = this.IncluirMuitosClienteEnderecos(clientes);

            return clientes;
        }

        /// <summary>
        /// Inserts every address of every client in one batch. Each address gets a new ID from
        /// GEN_CLIENTE_ENDERECO_ID, whatever ID it already had, using the same minus-one scheme as
        /// the client insert. Uf is written as the enum's name, which TransfomarEmLista parses back
        /// without regard to case.
        /// </summary>
        private IEnumerable<Cliente> IncluirMuitosClienteEnderecos(IEnumerable<Cliente> clientes)
        {
            StringBuilder sb = new StringBuilder();
            long ultimoId = this.ObterNovoClienteEnderecoId() - 1;

            foreach (Cliente cliente in clientes)
            {
                foreach (ClienteEndereco endereco in cliente.Enderecos)
                {
                    endereco.ClienteEnderecoId = ++ultimoId;

                    sb.Append(string.Format("insert into cliente_endereco " +
                    "( cliente_endereco_id, logradouro, numero, complemento, cep, bairro, municipio, uf, " +
                    "municipio_codigo_ibge, pais, pais_codigo, cliente_id, descricao ) values " +
                    "({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', {11}, '{12}'); ",
                    endereco.ClienteEnderecoId, Escapar(endereco.Logradouro), Escapar(endereco.Numero), Escapar(endereco.Complemento),
                    Escapar(endereco.Cep), Escapar(endereco.Bairro), Escapar(endereco.Municipio), endereco.Uf.ToString(),
                    Escapar(endereco.MunicipioCodigoIbge), Escapar(endereco.Pais), Escapar(endereco.PaisCodigo), cliente.ClienteId,
                    Escapar(endereco.Descricao)));
                }
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(sb);
            }

            AtualizaGeneratorClienteEndereco(ultimoId);

            return clientes;
        }

        /// <summary>
        /// Updates the client columns in one batch, then replaces each client's addresses: all
        /// existing rows for the client are deleted and the current Enderecos are inserted with
        /// fresh IDs. Codigo and data_cadastro are not written, and data_alteracao becomes today's
        /// date.
        /// </summary>
        public void AlterarMuitosClientes(IEnumerable<Cliente> clientes)
        {
            StringBuilder sb = new StringBuilder();

            foreach (Cliente cliente in clientes)
            {
                sb.Append(string.Format("update cliente set cnpj = '{0}', cpf = '{1}', " +
                "razao_social = '{2}', nome_fantasia = '{3}', data_alteracao = '{4}', inscricao_estadual = '{5}', " +
                "email = '{6}', email_para_xml = '{7}', telefone = '{8}', celular = '{9}', ativo = {10} " +
                "where cliente_id = {11}; ",
                Escapar(cliente.Cnpj), Escapar(cliente.Cpf), Escapar(cliente.RazaoSocial), Escapar(cliente.NomeFantasia),
                DateTime.Now.Date.ToString("dd.MM.yyyy"), Escapar(cliente.InscricaoEstadual), Escapar(cliente.Email), Escapar(cliente.EmailParaXml),
                Escapar(cliente.Telefone), Escapar(cliente.Celular), cliente.Ativo ? 1 : 0, cliente.ClienteId));
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(sb);
            }

            // Must run before the reinsert below; otherwise the old address rows would remain next
            // to the new ones.
            this.ExcluirMuitosEnderecosPorClientes(clientes);

            this.IncluirMuitosClienteEnderecos(clientes);
        }


        /// <summary>
        /// Deletes only cliente rows, one statement per client in a single batch; this method
        /// issues no delete on cliente_endereco.
        /// </summary>
        public void ExcluirMuitos(IEnumerable<Cliente> clientes)
        {
            StringBuilder sb = new StringBuilder();
            string strExcluir = "delete from cliente where cliente_id = {0}; ";

            foreach (Cliente cliente in clientes)
            {
                sb.Append(string.Format(strExcluir, cliente.ClienteId));
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(sb);
            }
        }

        private void ExcluirMuitosEnderecosPorClientes(IEnumerable<Cliente> clientes)
        {
            StringBuilder sb = new StringBuilder();
            string strExcluir = "delete from cliente_endereco where cliente_id = {0}; ";

            foreach (Cliente cliente in clientes)
            {
                sb.Append(string.Format(strExcluir, cliente.ClienteId));
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(sb);
            }
        }

        /// <summary>
        /// Removes every client row and resets both generators to 0, so the next GEN_ID call on
        /// either returns 1. This statement does not delete address rows.
        /// </summary>
        public void ExcluirTodos()
        {
            string strExcluir = "delete from cliente; ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strExcluir);
            }

            AtualizaGeneratorCliente(0);

            AtualizaGeneratorClienteEndereco(0);
        }


        /// <summary>
        /// Single-client form of IncluirMuitosClientes with automatic ID. It returns the same
        /// instance, now with ClienteId and address IDs assigned.
        /// </summary>
        public Cliente Incluir(Cliente cliente)
        {
            ICollection<Cliente> clientes = new List<Cliente>();

            clientes.Add(cliente);

            clientes = this.IncluirMuitosClientes(clientes, true).ToList();

            return clientes.FirstOrDefault();
        }

        public void Alterar(Cliente cliente)
        {
            ICollection<Cliente> clientes = new List<Cliente>();
            clientes.Add(cliente);

            this.AlterarMuitosClientes(clientes);
        }

        public void Excluir(long clienteId)
        {
            string strExcluir = string.Format("delete from cliente where cliente_id = {0}; ", clienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strExcluir);
            }
        }

        /// <summary>
        /// Returns null when no active client has this ID, since every read filters on ativo = 1.
        /// </summary>
        public Cliente ObterPorId(long clienteId)
        {
            string strWhere = string.Format(@" where c.ativo = 1 and c.cliente_id = {0}", clienteId);

            using (_db = new FbAdoPDVContext())
            {
                // TransfomarEmLista reads the whole reader into a List before returning, so the
                // rows are consumed while the context is still open.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<Cliente> ObterTodos()
        {
            string strWhere = " where c.ativo = 1";

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }

        public Cliente ObterPorCodigo(string codigo)
        {
            string strWhere = string.Format(@" where c.ativo = 1 and c.codigo = '{0}'", Escapar(codigo));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<Cliente> ObterPorNomeFantasia(string nomeFantasia)
        {
            // Substring match. Only quotes are doubled, so any % or _ in the argument keeps its
            // LIKE wildcard meaning.
            string strWhere = string.Format(@" where c.ativo = 1 and c.nome_fantasia like '%{0}%'", Escapar(nomeFantasia));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }

        public IEnumerable<Cliente> ObterPorRazaoSocial(string razaoSocial)
        {
            string strWhere = string.Format(@" where c.ativo = 1 and c.razao_social like '%{0}%'", Escapar(razaoSocial));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }

        public Cliente ObterPorCnpj(string cnpj)
        {
            string strWhere = string.Format(@" where c.ativo = 1 and c.cnpj = '{0}'", Escapar(cnpj));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public Cliente ObterPorCpf(string cpf)
        {
            string strWhere = string.Format(@" where c.ativo = 1 and c.cpf = '{0}'", Escapar(cpf));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Folds the joined rows into clients. A new Cliente starts whenever cliente_id differs
        /// from the previous row's; the client being built is added to the list at that point, or
        /// after the loop for the last one. Rows for one client must therefore arrive next to each
        /// other. Example: rows (1, address 7), (1, address 8), (2, no address) give client 1 with
        /// addresses 7 and 8 and client 2 with none. An empty reader gives an empty list.
        /// </summary>
        private IEnumerable<Cliente> TransfomarEmLista(FbDataReader dr)
        {
            List<Cliente> clientes = new List<Cliente>();
            EnumEstadoSiglaUf estado = new EnumEstadoSiglaUf();
            long clienteIdAnterior = 0;
            Cliente cliente = null;

            while (dr.Read())
            {
                if (clienteIdAnterior != long.Parse(dr["cliente_id"].ToString()))
                {
                    // clienteIdAnterior is 0 only before the first row, when there is no client to
                    // add yet.
                    if (clienteIdAnterior > 0)
                    {
                        clientes.Add(cliente);
                    }

                    cliente = new Cliente();
                    cliente.ClienteId = int.Parse(dr["cliente_id"].ToString());
                    cliente.Codigo = dr["codigo"].ToString();
                    cliente.Cnpj = dr["cnpj"].ToString().RemoveMascaras();
                    cliente.Cpf = dr["cpf"].ToString().RemoveMascaras();
                    cliente.InscricaoEstadual = dr["inscricao_estadual"].ToString().RemoveMascaras();
                    cliente.RazaoSocial = dr["razao_social"].ToString();
                    cliente.NomeFantasia = dr["nome_fantasia"].ToString();
                    cliente.Email = dr["email"].ToString();
                    cliente.EmailParaXml = dr["email_para_xml"].ToString();
                    cliente.Telefone = dr["telefone"].ToString();
                    cliente.Celular = dr["celular"].ToString();
                    cliente.DataCadastro = DateTime.Parse(dr["data_cadastro"].ToString());
                    // Any stored value other than "0" counts as active.
                    cliente.Ativo = dr["ativo"].ToString().Equals("0") ? false : true;

                    // data_alteracao stays null until an update, since the insert does not write
                    // it; the property is left unset then.
                    if (dr["data_alteracao"] != DBNull.Value)
                    {
                        cliente.DataAlteracao = DateTime.Parse(dr["data_alteracao"].ToString());
                    }
                }

                // A client without addresses comes back with null address columns from the left
                // join, and this check keeps an empty address from being added.
                if (dr["cliente_endereco_id"] != DBNull.Value)
                {
                    ClienteEndereco clienteEndereco = new ClienteEndereco();

                    clienteEndereco.ClienteEnderecoId = int.Parse(dr["cliente_endereco_id"].ToString());
                    clienteEndereco.Descricao = dr["descricao"].ToString();
                    clienteEndereco.Logradouro = dr["logradouro"].ToString();
                    clienteEndereco.Numero = dr["numero"].ToString().Trim();
                    clienteEndereco.Complemento = dr["complemento"].ToString();
                    clienteEndereco.Bairro = dr["bairro"].ToString();
                    clienteEndereco.Municipio = dr["municipio"].ToString();
                    clienteEndereco.Cep = dr["cep"].ToString();
                    // Parses the stored name without regard to case; if the parse fails, estado is
                    // set to the enum's default value, and that value is assigned.
                    Enum.TryParse<EnumEstadoSiglaUf>(dr["uf"].ToString(), true, out estado);
                    clienteEndereco.Uf = estado;
                    clienteEndereco.MunicipioCodigoIbge = dr["municipio_codigo_ibge"].ToString();
                    clienteEndereco.Pais = dr["pais"].ToString();
                    clienteEndereco.PaisCodigo = dr["pais_codigo"].ToString();

                    cliente.Enderecos.Add(clienteEndereco);
                }

                clienteIdAnterior = long.Parse(dr["cliente_id"].ToString());
            }

            if (cliente != null)
            {
                clientes.Add(cliente);
            }

            return clientes;
        }

        /// <summary>
        /// GEN_ID(..., 1) increments the generator and returns the new value, which reserves it.
        /// Returns -1 if the query yields no row.
        /// </summary>
        private long ObterNovoClienteId()
        {
            long clienteId = -1;
            string strSql = "SELECT GEN_ID(GEN_CLIENTE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                {
                    clienteId = int.Parse(dr["id"].ToString());
                }
            }

            return clienteId;
        }

        /// <summary>
        /// Sets the generator to an absolute value; the next GEN_ID(..., 1) then returns that value
        /// plus one.
        /// </summary>
        private void AtualizaGeneratorCliente(long clienteId)
        {
            string strSql = string.Format("SET GENERATOR GEN_CLIENTE_ID TO {0}", clienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoComRetorno(strSql);
            }
        }


        /// <summary>
        /// Reserves the next address ID the same way ObterNovoClienteId does, on the address
        /// generator.
        /// </summary>
        private long ObterNovoClienteEnderecoId()
        {
            long clienteEnderecoId = -1;
            string strSql = "SELECT GEN_ID(GEN_CLIENTE_ENDERECO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                {
                    clienteEnderecoId = int.Parse(dr["id"].ToString());
                }
            }

            return clienteEnderecoId;
        }

        private void AtualizaGeneratorClienteEndereco(long clienteEnderecoId)
        {
            string strSql = string.Format("SET GENERATOR GEN_CLIENTE_ENDERECO_ID TO {0}", clienteEnderecoId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoComRetorno(strSql);
            }
        }
    }
}
