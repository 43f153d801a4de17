/*
 * Reads customers from for_cli together with their addresses and turns them into Cliente objects,
 * each with an Enderecos list. ObterPorId and ObterTodos first set the shared _strWhere field,
 * then read StrSelect, whose getter splices that filter into each of its three unioned branches,
 * and finally hand the Firebird reader to TransfomarEmLista. The query returns a 'CC' header row
 * and 'SE' address rows per customer, sorted so the header comes first. The converter depends on
 * that order to attach each address to the customer built just before it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class ClienteFinanceiroRepository: IClienteFinanceiroRepository
    {
        /// <summary>
        /// Replaced by a new context in each query method and disposed by that method's using
        /// block.
        /// </summary>
        private FbAdoFinanceiroContext _db;

        #region > Strings SELECT

        /// <summary>
        /// Built on every read, so it reflects whatever _strWhere holds at that moment, and the
        /// filter must be set before this getter runs. Codigo is the linked for_cli_codigos id when
        /// one above zero exists, otherwise the customer id. The first branch gives the header with
        /// blank address columns. The second gives the address stored on for_cli itself. The third
        /// gives one row per for_cli_enderecos entry; it is an inner join, so customers without
        /// extra addresses add none there. UNION also drops rows that are exact duplicates.
        /// </summary>
        public string StrSelect
        {
            get
            {
                // 'order by 2, 1' sorts by fc.id and then by tipo_registro, and 'CC' sorts before
                // 'SE', so each customer's header precedes its addresses.
                return ""+
                       "select 'CC' as tipo_registro, fc.id, iif(coalesce(cc.id, 0) > 0, cc.id, fc.id) as codigo, fc.apelido, "+
                       "   fc.cpf, "+ 
                       "   fc.cnpj, "+
                       "   fc.nome, "+
                       "   fc.nome_fantasia, "+
                       "   fc.email_nfe, "+
                       "   coalesce(fc.status, 0) as status, " +
                       "   'RegistroCliente' as descicao, "+
                       "   '' as endereco, "+
                       "   '' as numero,   "+
                       "   '' as complemento, "+
                       "   '' as cep, "+  
                       "   '' as bairro, "+ 
                       "   '' as cidade,  "+
                       "   '' as uf from for_cli fc "+
                       "   left join for_cli_codigos cc on (cc.id_for_cli = fc.id) " + _strWhere +

                       "union "+
                       
                       "select 'SE' as tipo_registro, fc.id, iif(coalesce(cc.id, 0) > 0, cc.id, fc.id) as codigo, fc.apelido, "+
                       "   fc.cpf, "+
                       "   fc.cnpj, "+
                       "   fc.nome, "+
                       "   fc.nome_fantasia, "+
                       "   fc.email_nfe, "+
                       "   coalesce(fc.status, 0) as status, " +
                       "   'EnderecoFixo' as descicao, "+
                       "   fc.endereco, " +
                       "   fc.numero, " +
                       "   fc.complemento, "+
                       "   fc.cep, " +
                       "   fc.bairro, "    +  
                       "   fc.cidade,  "+
                       "   fc.uf from for_cli fc "+
                       "   left join for_cli_codigos cc on(cc.id_for_cli = fc.id) " + _strWhere +
                       
                       "union "+

                       "select 'SE' as tipo_registro, fc.id, iif(coalesce(cc.id, 0) > 0, cc.id, fc.id) as codigo, fc.apelido, "+
                       "   fc.cpf, "+
                       "   fc.cnpj, "    +
                       "   fc.nome, "+
                       "   fc.nome_fantasia, "+
                       "   fc.email_nfe, "+
                       "   coalesce(fc.status, 0) as status, " +
                       "   fe.descricao as descricao, " +
                       "   fe.endereco, " +
                       "   fe.numero, " +
                       "   fe.complemento, "+
                       "   fe.cep, " +
                       "   fe.bairro, " +  
                       "   fe.cidade,  "    +
                       "   fe.uf from for_cli fc " +
                       "   left join for_cli_codigos cc on(cc.id_for_cli = fc.id) " + 
                       "   inner join for_cli_enderecos fe on(fe.id_forcli = fc.id) " + _strWhere + 
                       
                       " order by 2, 1";
            }
          
        }
        #endregion

        #region > Métodos Obter
        public Cliente ObterPorId(int clienteId)
        {
            // The numeric id is formatted into the filter, e.g. 15 gives ' where fc.id = 15 ', and
            // it applies to every union branch.
            _strWhere = string.Format(" where fc.id = {0} ", clienteId); 
            using (_db = new FbAdoFinanceiroContext())
            {
                // The list is built in full inside the using block, so the reader is consumed
                // before the context is disposed. FirstOrDefault yields null when no row matches.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect)).FirstOrDefault();
            } 

        }
        public IEnumerable<Cliente> ObterTodos()
        {
            // Clears any filter left by an earlier ObterPorId call, since the field persists
            // across calls.
            _strWhere = string.Empty;
            using (_db = new FbAdoFinanceiroContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }

        } 
        #endregion


        #region > Converter Objetos do Banco em Lista de Objetos
        /// <summary>
        /// Walks the rows in query order, keeping the current customer in a local, and adds address
        /// rows to that customer, so the result depends on the ORDER BY in StrSelect.
        /// </summary>
        private IEnumerable<Cliente> TransfomarEmLista(FbDataReader dr)
        {
           var lista = new List<Cliente>();
            Cliente cliente = null;
        
            while (dr.Read())
            {
                if (dr["tipo_registro"].ToString().Equals("CC"))
                {
                    cliente = new Cliente();
                    cliente.ClienteId = int.Parse(dr["id"].ToString());
                    cliente.Codigo = dr["codigo"].ToString();
                    cliente.Cpf = dr["cpf"].ToString();
                    cliente.Cnpj = dr["cnpj"].ToString();
                    cliente.NomeFantasia = dr["nome_fantasia"].ToString();
                    cliente.RazaoSocial = dr["nome"].ToString();
                    cliente.Email = dr["email_nfe"].ToString();
                    // Status is coalesced to 0 in SQL, so int.Parse always gets a number. Only 0
                    // marks the customer active, e.g. status 1 gives Ativo = false.
                    cliente.Ativo = int.Parse(dr["status"].ToString()) == 0;
                    lista.Add(cliente);
                }
                else if (dr["tipo_registro"].ToString().Equals("SE"))
                {
                    EnumEstadoSiglaUf estadoSiglaUf;

                    var clienteEndereco = new ClienteEndereco();
                    clienteEndereco.Logradouro = dr["endereco"].ToString();
                    clienteEndereco.Numero = dr["numero"].ToString();
                    clienteEndereco.Complemento = dr["complemento"].ToString();
                    clienteEndereco.Cep = dr["cep"].ToString();
                    clienteEndereco.Bairro = dr["bairro"].ToString();
                    clienteEndereco.Municipio = dr["cidade"].ToString();
                    // Case-insensitive parse. An unknown or blank uf leaves the enum at its
                    // default value instead of throwing.
                    Enum.TryParse(dr["uf"].ToString(), true, out estadoSiglaUf);
                    clienteEndereco.Uf = estadoSiglaUf;
                    // Header and address rows share fc.id, and the ordering places the address
                    // right after its own customer's header.
                    cliente.Enderecos.Add(clienteEndereco);
                }
            }
            return lista;
        }
        #endregion



        /// <summary>
        /// Filter text shared by the query methods and StrSelect; it keeps the where clause of the
        /// last call.
        /// </summary>
        private string _strWhere = "";
    }
}
