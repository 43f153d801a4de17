/*
 * Stores and loads supplier/customer records (table for_cli) and their extra addresses in a
 * Firebird database by building SQL text with string.Format and running it through
 * FbAdoContabilContext. Each public method opens its own context in a using block and assigns it
 * to the _db field. Incluir and Alterar pass one FbCommand, bound to one connection and
 * transaction, to the private helpers. Incluir writes the main row, the per-company account row
 * and, depending on a company setting, a code row. Both then delete and reinsert the full address
 * set before committing. Every read uses the same left-joined select, and TransfomarEmLista folds
 * the joined rows back into one object per record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedoresClientes;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Common.ValueObjects.Enderecos;
using RalsaLia.Financeiro.Domain.Domain.Empresas;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.FornecedoresClientes
{
    public class FornecedorClienteRepository : IFornecedorClienteRepository, IDisposable
    {
        /// <summary>
        /// Reassigned by every public method and also by ObterNovoId and
        /// ObterIdParaFornecedorClienteCodigo. A using block keeps the context it was given on
        /// entry, so a nested call that replaces the field does not change which context the outer
        /// block disposes.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// The left join yields one row per address, so a record with three addresses comes back as
        /// three rows. A record with no address gives one row where coalesce turns the address id
        /// into 0 and the other _end columns are null. The _end aliases keep the address columns
        /// apart from the record's own address columns of the same name.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return @"select f.id as for_cli_id, f.apelido, f.cnpj, f.inscricao_estadual, f.cpf, f.rg, f.nome, f.nome_fantasia, f.indicadorie, f.endereco, f.numero, f.complemento, f.cep, f.bairro, f.cidade, f.uf, f.ddd, f.fone, f.fone1, f.fone2, f.ddd_celular, f.celular, f.email, f.data_cadastro, f.data_baixa, coalesce(f.status, 0) as status, f.tipo_endereco, f.referencia, f.observacoes, coalesce(fe.id, 0) as for_cli_endereco_id, coalesce(fe.id_sequencial, 0) as id_sequencial, fe.descricao as descricao_end, fe.endereco as endereco_end, fe.numero as numero_end, fe.complemento as complemento_end, fe.bairro as bairro_end, fe.uf as uf_end, fe.cep as cep_end, fe.referencia as referencia_end, fe.tipo as tipo_end, fe.tipo_endereco as tipo_endereco_end, fe.cidade as cidade_end from for_cli f left join for_cli_enderecos fe on(fe.id_forcli = f.id) ";
            }
        }

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled so the value can sit
        /// inside a '...' SQL literal; for example O'Neil becomes O''Neil. Because of the null
        /// rule, a null field is stored as '' rather than SQL null.
        /// </summary>
        private static string Texto(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Runs every write on one transaction in this order: new id, for_cli row, for_cli_contas
        /// row, optional for_cli_codigos row, then the address rows. Commit is reached only if
        /// every statement before it succeeded. The same object is returned with its ids filled in.
        /// </summary>
        public FornecedorCliente Incluir(FornecedorCliente fornecedorCliente, Empresa empresa)
        {
            FbCommand cmd = new FbCommand();
            FbTransaction transaction = null;
            using (_db = new FbAdoContabilContext())
            {
                FbConnection con = _db.ObterConexao();

                transaction = con.BeginTransaction("SampleTransaction");
                // The command shares this connection and transaction and is passed to each helper,
                // so all the inserts below belong to the same transaction.
                cmd.Connection = con;
                cmd.Transaction = transaction;

                // ObterNovoId opens a separate context, so the generator value is taken outside
                // this transaction. Firebird generators are not rolled back, so a failed insert
                // still uses up the number.
                fornecedorCliente.FornecedorClienteId = this.ObterNovoId();

                // Only {0}, {8} and {25} are left unquoted as numbers. For an int-backed enum,
                // GetHashCode yields its numeric value. TipoEndereco and Uf are written by enum
                // name, which TransfomarEmLista parses back. Telefone is split as "1133334444"
                // into ddd "11" and fone "33334444". Telefone1 and Telefone2 only lose their first
                // two characters and share the ddd column. Celular is split the same way into
                // ddd_celular and celular. A non-empty phone shorter than two characters makes
                // Substring throw.
                var strInsert = string.Format(@"insert into for_cli (id, apelido, cnpj, inscricao_estadual, cpf, rg, nome, nome_fantasia, indicadorie, tipo_endereco, referencia, endereco, numero, complemento, cep, bairro, cidade, uf, ddd, fone, fone1, fone2, ddd_celular, celular, email, status, observacoes ) values ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8},'{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}', '{17}','{18}','{19}','{20}','{21}','{22}','{23}','{24}',{25},'{26}'); ",
                    fornecedorCliente.FornecedorClienteId, Texto(fornecedorCliente.Apelido), Texto(fornecedorCliente.Cnpj), Texto(fornecedorCliente.InscricaoEstadual), Texto(fornecedorCliente.Cpf), Texto(fornecedorCliente.Rg), Texto(fornecedorCliente.Nome)
                    , Texto(fornecedorCliente.NomeFantasia), fornecedorCliente.IndicadorInscricaoEstadual.GetHashCode(), fornecedorCliente.Endereco.TipoEndereco.ToString(), Texto(fornecedorCliente.Endereco.Referencia), Texto(fornecedorCliente.Endereco.Logradouro), Texto(fornecedorCliente.Endereco.Numero)
                    , Texto(fornecedorCliente.Endereco.Complemento), Texto(fornecedorCliente.Endereco.Cep), Texto(fornecedorCliente.Endereco.Bairro), Texto(fornecedorCliente.Endereco.Municipio), fornecedorCliente.Endereco.Uf.ToString(), Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone) == true ? "" : fornecedorCliente.Telefone.Substring(0,2)) , Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone) ? "" : fornecedorCliente.Telefone.Substring(2))
                    , Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone1) == true ? "" : fornecedorCliente.Telefone1.Substring(2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone2) == true ? "" : fornecedorCliente.Telefone2.Substring(2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Celular) == true ? "" : fornecedorCliente.Celular.Substring(0,2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Celular) == true ? "" : fornecedorCliente.Celular.Substring(2))
                    , Texto(fornecedorCliente.Email), fornecedorCliente.Bloqueado ? 1 : 0, Texto(fornecedorCliente.Observacao) );

                cmd.CommandText = strInsert;
                cmd.ExecuteNonQuery();

                // Links the account row to the company and the new record. The chart-of-accounts
                // id is always set to 1 here.
                fornecedorCliente.FornecedorClienteConta.EmpresaId = empresa.EmpresaId;
                fornecedorCliente.FornecedorClienteConta.FornecedorClienteId = fornecedorCliente.FornecedorClienteId;
                fornecedorCliente.FornecedorClienteConta.PlanoContasId = 1;

                this.IncluirFornecedorCienteConta(fornecedorCliente.FornecedorClienteConta, cmd);

                // The last configuration with id 1 decides. If its CampoNumerico is 0, a
                // per-company code row is written; any other value skips it. If no configuration
                // has id 1, LastOrDefault returns null and reading CampoNumerico throws.
                if (empresa.Configuracoes.LastOrDefault(x => x.EmpresaConfiguracaoId == 1).CampoNumerico == 0)
                {
                    fornecedorCliente.FornecedorClienteCodigo.EmpresaId = empresa.EmpresaId;
                    fornecedorCliente.FornecedorClienteCodigo.FornecedorClienteId = fornecedorCliente.FornecedorClienteId;
                    // For example, if the company's highest code is 7, this record gets code 8.
                    fornecedorCliente.FornecedorClienteCodigo.Id = this.ObterIdParaFornecedorClienteCodigo(empresa.EmpresaId);

                    this.IncluirFornecedorCienteCodigo(fornecedorCliente.FornecedorClienteCodigo, cmd);
                }

                // A freshly generated id normally has no addresses yet. The delete keeps the same
                // delete-then-insert pattern that Alterar uses.
                this.ExcluirFornecedorClienteEndereco(fornecedorCliente.FornecedorClienteId, cmd);

                // Stamps each address with the new record id before
                // IncluirFornecedorClienteEndereco writes it as id_forcli.
                fornecedorCliente.Enderecos.ToList().ForEach(c => { c.FornecedorClienteId = fornecedorCliente.FornecedorClienteId; });

                fornecedorCliente.Enderecos = this.IncluirFornecedorClienteEndereco(fornecedorCliente.Enderecos, cmd);

                transaction.Commit();
                transaction.Dispose();

            }
            return fornecedorCliente;
        }

        /// <summary>
        /// All three values are numeric and unquoted. It runs on the caller's command, replacing
        /// its CommandText, so it joins the caller's transaction.
        /// </summary>
        private void IncluirFornecedorCienteCodigo(FornecedorClienteCodigo fornecedorClienteCodigo, FbCommand cmd)
        {

            var strInsert = string.Format(@"insert into for_cli_codigos (id_empresa, id_for_cli, id ) values ({0},{1},{2}); ",
                fornecedorClienteCodigo.EmpresaId, fornecedorClienteCodigo.FornecedorClienteId, fornecedorClienteCodigo.Id );

            cmd.CommandText = strInsert;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Each boolean role flag is written as 1 or 0. The ids come from whatever the caller set
        /// on the object just before.
        /// </summary>
        private void IncluirFornecedorCienteConta(FornecedorClienteConta fornecedorClienteConta, FbCommand cmd)
        {
            var strInsert = string.Format(@"insert into for_cli_contas (id_empresa, id_for_cli, id_plcontas, cliente, fornecedor, produtor, transportadora, fabricante, prestador_servico ) values ({0},{1},{2},{3},{4},{5},{6},{7},{8}); ",
                fornecedorClienteConta.EmpresaId, fornecedorClienteConta.FornecedorClienteId, fornecedorClienteConta.PlanoContasId, fornecedorClienteConta.Cliente ? 1 : 0, fornecedorClienteConta.Fornecedor ? 1 : 0
                , fornecedorClienteConta.Produtor ? 1 : 0, fornecedorClienteConta.Transportadora ? 1 : 0, fornecedorClienteConta.Fabricante ? 1 : 0, fornecedorClienteConta.PrestadorServico ? 1 : 0);

            cmd.CommandText = strInsert;
            cmd.ExecuteNonQuery();        
        }

        /// <summary>
        /// Numbers the addresses 1, 2, 3 … within this call. Because address ids are only unique
        /// per record, callers delete the record's existing addresses first. An empty collection
        /// inserts nothing. The same collection is returned with FornecedorClienteEnderecoId filled
        /// in.
        /// </summary>
        private ICollection<FornecedorClienteEndereco> IncluirFornecedorClienteEndereco(ICollection<FornecedorClienteEndereco> enderecos, FbCommand cmd)
        {
            var idEndereco = 0;

            foreach (var en in enderecos)
            {
                en.FornecedorClienteEnderecoId = idEndereco = idEndereco + 1;
                // TipoCadasto, TipoEndereco and Uf are stored by enum name. The other text goes
                // through Texto, and the two ids stay unquoted.
                var strInsert = string.Format(@"insert into for_cli_enderecos (id, id_forcli, descricao, endereco, numero, complemento, bairro, cidade, cep, uf, referencia, tipo, tipo_endereco ) values ({0},{1},'{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}'); ",
                    en.FornecedorClienteEnderecoId, en.FornecedorClienteId, Texto(en.Endereco.Descricao), Texto(en.Endereco.Logradouro), Texto(en.Endereco.Numero)
                    , Texto(en.Endereco.Complemento), Texto(en.Endereco.Bairro), Texto(en.Endereco.Municipio), Texto(en.Endereco.Cep)
                    , en.Endereco.Uf.ToString(), Texto(en.Endereco.Referencia), en.Endereco.TipoCadasto.ToString(), en.Endereco.TipoEndereco.ToString()
                    );

                cmd.CommandText = strInsert;
                cmd.ExecuteNonQuery();
 
            }

            return enderecos;
        }

        /// <summary>
        /// Builds the whole update before opening a connection. The placeholder order differs from
        /// Incluir: observacoes is {24}, status {25} and the record id {26}. Phones are split the
        /// same way as in Incluir. Only for_cli and for_cli_enderecos are written here. The account
        /// and code rows are left untouched.
        /// </summary>
        public void Alterar(FornecedorCliente fornecedorCliente)
        {
            var strUpdate = string.Format(@"update for_cli set apelido = '{0}', cnpj = '{1}', inscricao_estadual = '{2}', cpf = '{3}', rg = '{4}', nome = '{5}', nome_fantasia = '{6}', indicadorie = {7}, tipo_endereco = '{8}', referencia = '{9}', endereco = '{10}', numero = '{11}', complemento = '{12}', cep = '{13}', bairro = '{14}', cidade = '{15}', uf = '{16}', ddd = '{17}', fone = '{18}', fone1 = '{19}', fone2 = '{20}', ddd_celular = '{21}', celular = '{22}', email = '{23}', observacoes = '{24}', status = {25} where id = {26} ",
                Texto(fornecedorCliente.Apelido), Texto(fornecedorCliente.Cnpj), Texto(fornecedorCliente.InscricaoEstadual), Texto(fornecedorCliente.Cpf), Texto(fornecedorCliente.Rg), Texto(fornecedorCliente.Nome)
                    , Texto(fornecedorCliente.NomeFantasia), fornecedorCliente.IndicadorInscricaoEstadual.GetHashCode(), fornecedorCliente.Endereco.TipoEndereco.ToString(), Texto(fornecedorCliente.Endereco.Referencia), Texto(fornecedorCliente.Endereco.Logradouro), Texto(fornecedorCliente.Endereco.Numero)
                    , Texto(fornecedorCliente.Endereco.Complemento), Texto(fornecedorCliente.Endereco.Cep), Texto(fornecedorCliente.Endereco.Bairro), Texto(fornecedorCliente.Endereco.Municipio), fornecedorCliente.Endereco.Uf.ToString(), Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone) == true ? "" : fornecedorCliente.Telefone.Substring(0, 2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone) ? "" : fornecedorCliente.Telefone.Substring(2))
                    , Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone1) == true ? "" : fornecedorCliente.Telefone1.Substring(2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Telefone2) == true ? "" : fornecedorCliente.Telefone2.Substring(2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Celular) == true ? "" : fornecedorCliente.Celular.Substring(0, 2)), Texto(string.IsNullOrEmpty(fornecedorCliente.Celular) == true ? "" : fornecedorCliente.Celular.Substring(2))
                    , Texto(fornecedorCliente.Email), Texto(fornecedorCliente.Observacao), fornecedorCliente.Bloqueado ? 1 : 0, fornecedorCliente.FornecedorClienteId);

            FbCommand cmd = new FbCommand();
            FbTransaction transaction = null;
            using (_db = new FbAdoContabilContext())
            {
                FbConnection con = _db.ObterConexao();

                transaction = con.BeginTransaction("SampleTransaction");
                cmd.Connection = con;
                cmd.Transaction = transaction;

                cmd.CommandText = strUpdate;
                cmd.ExecuteNonQuery();

                // Removes all stored addresses of the record, then renumbers and inserts the
                // current ones from 1. The addresses are not restamped with the record id, so each
                // must already carry it.
                this.ExcluirFornecedorClienteEndereco(fornecedorCliente.FornecedorClienteId, cmd);

                fornecedorCliente.Enderecos = this.IncluirFornecedorClienteEndereco(fornecedorCliente.Enderecos, cmd);

                transaction.Commit();
                transaction.Dispose();
            }

        }

        /// <summary>
        /// Runs a single delete on for_cli without an explicit transaction. This statement names no
        /// other table.
        /// </summary>
        public void Excluir(int clienteId)
        {
            var strDelete = string.Format(@"delete from for_cli where id = {0}", clienteId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strDelete);
            }
        }

        /// <summary>
        /// Deletes every address of one record through the caller's command, so it becomes part of
        /// the caller's transaction.
        /// </summary>
        private void ExcluirFornecedorClienteEndereco(int clienteId, FbCommand cmd)
        {
            var strDelete = string.Format(@"delete from for_cli_enderecos where id_forcli = {0}", clienteId);

            cmd.CommandText = strDelete;

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// TransfomarEmLista fills a List before returning, so all rows are read before the context
        /// is disposed. FirstOrDefault gives null when the id does not exist.
        /// </summary>
        public FornecedorCliente ObterPorId(int fornecedorClienteId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return this.TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where f.id = {0} ", fornecedorClienteId))).FirstOrDefault();
            }
        }

        public FornecedorCliente ObterPorCodigo(int codigo)
        {
            using (_db = new FbAdoContabilContext())
            {
                // Codes are matched by code id alone, not by company. If several companies use the
                // same code, more than one record can match, and the first one built is returned.
                return this.TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where f.id in (select fc.id_for_cli from for_cli_codigos fc where fc.id = {0}) ", codigo))).FirstOrDefault();
            }
        }

        public FornecedorCliente ObterPorCnpj(string cnpj)
        {
            using (_db = new FbAdoContabilContext())
            {
                // The value is quoted through Texto, so a null cnpj searches for '' and matches
                // records stored with an empty cnpj.
                return this.TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where f.cnpj = '{0}' ", Texto(cnpj)))).FirstOrDefault();
            }
        }

        public FornecedorCliente ObterPorCpf(string cpf)
        {
            using (_db = new FbAdoContabilContext())
            {
                // Works the same way as ObterPorCnpj, but on the cpf column.
                return this.TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where f.cpf = '{0}' ", Texto(cpf)))).FirstOrDefault();
            }
        }

        /// <summary>
        /// Computes the next code for one company as max + 1. When the company has no codes,
        /// coalesce turns the null max into 1, so the first code is 2. With an existing max of 7
        /// the result is 8.
        /// </summary>
        private int ObterIdParaFornecedorClienteCodigo(int empresaId)
        {
            var strSelect = string.Format(@"select (coalesce(max(id), 1)+1) as id from for_cli_codigos where id_empresa = {0} ", empresaId);

            using (_db = new FbAdoContabilContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSelect);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                else
                {
                    return -1;
                }
            }

        }

        public IEnumerable<FornecedorCliente> ObterTodas()
        {
            using (_db = new FbAdoContabilContext())
            {
                // Unfiltered select, so every record is returned with all of its joined address
                // rows folded in.
                return this.TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }

        }

        /// <summary>
        /// The first row of a new for_cli_id creates the record, its main address and a fresh
        /// address list. Every row then adds its address to the most recently created record,
        /// unless an address with the same id is already there. For example, rows (5, addr 1), (5,
        /// addr 2), (8, addr 0) give record 5 with addresses 1 and 2. Record 8 gets one address
        /// with id 0 and empty text fields, because DBNull.ToString() is "".
        /// </summary>
        private IEnumerable<FornecedorCliente> TransfomarEmLista(FbDataReader dr)
        {
            var fornecedoresClientes = new List<FornecedorCliente>();
            FornecedorCliente fornecedorCliente = null;

            List<FornecedorClienteEndereco> enderecos = null;

            while (dr.Read())
            {
                if (!fornecedoresClientes.Exists(x => x.FornecedorClienteId == int.Parse(dr["for_cli_id"].ToString())))
                {
                    enderecos = new List<FornecedorClienteEndereco>();

                    IndicadorInscricaoEstadual indicadorInscricaoEstadual;
                    // TryParse accepts the stored number. If parsing fails, the indicator falls
                    // back to the enum's zero value.
                    Enum.TryParse(dr["indicadorie"].ToString(), out indicadorInscricaoEstadual);

                    // Telefone1 and Telefone2 are rebuilt with the ddd of the main phone, matching
                    // how the writes stripped them. The nome column is read into RazaoSocial.
                    // Bloqueado is true only when status is 1; the select turns a null status into
                    // 0 so int.Parse gets a number.
                    fornecedorCliente = new FornecedorCliente
                    {
                        FornecedorClienteId = int.Parse(dr["for_cli_id"].ToString()),
                        Apelido = dr["apelido"].ToString(),
                        Cnpj = dr["cnpj"].ToString(),
                        InscricaoEstadual = dr["inscricao_estadual"].ToString(),
                        Cpf = dr["cpf"].ToString(),
                        Rg = dr["rg"].ToString(),
                        IndicadorInscricaoEstadual = indicadorInscricaoEstadual,
                        NomeFantasia = dr["nome_fantasia"].ToString(),
                        RazaoSocial = dr["nome"].ToString(),
                        Telefone = dr["ddd"].ToString() + dr["fone"].ToString(),
                        Telefone1 = dr["ddd"].ToString() + dr["fone1"].ToString(),
                        Telefone2 = dr["ddd"].ToString() + dr["fone2"].ToString(),
                        Celular = dr["ddd_celular"].ToString() + dr["celular"].ToString(),
                        Email = dr["email"].ToString(),
                        Observacao = dr["observacoes"].ToString(),
                        Bloqueado = int.Parse(dr["status"].ToString()) == 1 ? true : false
                    };

                    TipoEndereco tipoEndereco;
                    // These parse the enum names written by Incluir and Alterar. An empty or
                    // unknown value leaves the enum's default.
                    Enum.TryParse(dr["tipo_endereco"].ToString(), out tipoEndereco);

                    EstadoSiglaUF estadoCadastro;
                    Enum.TryParse(dr["uf"].ToString(), out estadoCadastro);

                    var endereco = new Endereco
                    {
                        TipoEndereco = tipoEndereco,
                        Logradouro = dr["endereco"].ToString(),
                        Numero = dr["numero"].ToString(),
                        Bairro = dr["bairro"].ToString(),
                        Complemento = dr["complemento"].ToString(),
                        Referencia = dr["referencia"].ToString(),
                        Municipio = dr["cidade"].ToString(),
                        Cep = dr["cep"].ToString(),
                        Uf = estadoCadastro
                    };

                    fornecedorCliente.Endereco = endereco;
                }

                // Checks both the address id and its owner, so a repeated address id within one
                // record is added only once.
                if (!enderecos.Exists(x => x.FornecedorClienteEnderecoId == int.Parse(dr["for_cli_endereco_id"].ToString()) && x.FornecedorClienteId == fornecedorCliente.FornecedorClienteId))
                {
                    TipoEndereco tipoEnderecoEnd;
                    TipoCadastro tipoCadastro;
                    EstadoSiglaUF estadoCadastro;
                    Enum.TryParse(dr["tipo_endereco_end"].ToString(), out tipoEnderecoEnd);
                    Enum.TryParse(dr["tipo_end"].ToString(), out tipoCadastro);
                    Enum.TryParse(dr["uf_end"].ToString(), out estadoCadastro);

                    enderecos.Add(new FornecedorClienteEndereco
                        {
                            FornecedorClienteEnderecoId = int.Parse(dr["for_cli_endereco_id"].ToString()),
                            FornecedorClienteId = fornecedorCliente.FornecedorClienteId,
                            Endereco = new Endereco
                            {
                                Descricao = dr["descricao_end"].ToString(),
                                TipoEndereco = tipoEnderecoEnd,
                                TipoCadasto = tipoCadastro,
                                Logradouro = dr["endereco_end"].ToString(),
                                Numero = dr["numero_end"].ToString(),
                                Bairro = dr["bairro_end"].ToString(),
                                Complemento = dr["complemento_end"].ToString(),
                                Referencia = dr["referencia_end"].ToString(),
                                Municipio = dr["cidade_end"].ToString(),
                                Cep = dr["cep_end"].ToString(),
                                Uf = estadoCadastro
                            }
                        });
                }

                // Assigns the same list instance on every row of the record, so addresses added on
                // later rows stay visible through the record.
                fornecedorCliente.Enderecos = enderecos;

                // Keeps a record from being added again on its second and later rows.
                if (!fornecedoresClientes.Contains(fornecedorCliente))
                {
                    fornecedoresClientes.Add(fornecedorCliente);
                }
            }

            return fornecedoresClientes;
        }

        private int ObterNovoId()
        {
            // GEN_ID advances the generator by 1 and returns the new value. RDB$DATABASE has
            // exactly one row, so a single value comes back.
            var strSQL = @"SELECT GEN_ID(GEN_FOR_CLI_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoContabilContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSQL);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Disposes only the last context assigned to the field. If no method has run yet, the
        /// field is null and there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }

    }
}
