/*
 * Stores scale settings as balanca rows in a Firebird database through FbAdoPDVContext, building
 * each SQL statement as text with string.Format. Every method opens its own context inside a using
 * block, so no connection outlives a call even though the _db field is reused. New ids come from
 * the GEN_BALANCA_ID generator, read before the insert, and ExcluirTodos resets that generator
 * after emptying the table. Query results are copied into lists by TransfomarEmLista while the
 * context is still open.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class BalancaRepository : IBalancaRepository
    {
        /// <summary>
        /// Reassigned by each method's using block; between calls it refers to a disposed context.
        /// </summary>
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            // Column list shared by the query methods, which append a where clause on alias b; the
            // trailing space lets that clause follow directly.
            get { return "select b.balanca_id, b.codigo, b.descricao, b.digito_inicial, b.qtd_dig_cod_produto, b.qtd_dig_valor_produto, b.qtd_casas_decimais_vlr_prod, b.tipo from balanca b "; }
        } 

        public Balanca Incluir(Balanca balanca)
        {
            // The id is taken from the generator before the insert and written back to the passed
            // object, which is then returned; if the generator query yields no row the id is -1.
            balanca.BalancaId = ObterNovoId();
            // Descricao is the only quoted value, so it alone goes through EscaparAspas.
            // GetHashCode on an int-based enum gives its underlying number, which
            // TransfomarEmLista parses back.
            string strsql = string.Format("insert into balanca (balanca_id, codigo, descricao, digito_inicial, qtd_dig_cod_produto, qtd_dig_valor_produto, qtd_casas_decimais_vlr_prod, tipo ) values ({0}, {1}, '{2}', {3}, {4}, {5}, {6}, {7}); "
                    , balanca.BalancaId, balanca.Codigo, EscaparAspas(balanca.Descricao), balanca.DigitoInicial, balanca.QtdeDigitoCodigoProduto, balanca.QtdeDigitoValorProduto, balanca.QtdeCasasDecimaisValorProduto, balanca.BalancaTipo.GetHashCode()); 

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            }

            return balanca;
         }

        public void Alterar(Balanca balanca)
        {
            // Rows are matched by codigo rather than balanca_id, so every row with that codigo is
            // updated and balanca_id is never changed.
            string strsql = string.Format("update balanca set descricao = '{0}', digito_inicial = {1}, qtd_dig_cod_produto = {2}, qtd_dig_valor_produto = {3}, qtd_casas_decimais_vlr_prod = {4}, tipo = {5} where codigo = {6}; "
                    , EscaparAspas(balanca.Descricao), balanca.DigitoInicial, balanca.QtdeDigitoCodigoProduto, balanca.QtdeDigitoValorProduto, balanca.QtdeCasasDecimaisValorProduto, balanca.BalancaTipo.GetHashCode(), balanca.Codigo); 

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            }
        }

        public void Excluir(int codigo)
        {
            string strsql = string.Format("delete from balanca where codigo = {0}", codigo);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            } 
        }

        public void ExcluirTodos()
        {
            string strsql = "delete from balanca ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            }

            // Setting the generator to 0 makes the next ObterNovoId return 1, since GEN_ID
            // increments before returning.
            AtualizaGenerator();
        }

        public Balanca ObterPorId(int balancaId)
        {
            string strsql = string.Format(" where b.balanca_id = {0}", balancaId);
            using (_db = new FbAdoPDVContext())
            {
                // TransfomarEmLista fills the whole list before the using block ends, so the
                // reader is fully read before the context is disposed; null comes back when no row
                // matches.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strsql)).FirstOrDefault();
            }
        }

        public Balanca ObterPorCodigo(int codigoId)
        {
            string strsql = string.Format(" where b.codigo = {0}", codigoId);
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strsql)).FirstOrDefault();
            }
        }

        public IEnumerable<Balanca> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            } 
        }

        private IEnumerable<Balanca> TransfomarEmLista(FbDataReader dr)
        {

            var lista = new List<Balanca>();

            while (dr.Read())
            {
                EnumBalancaTipo balancaTipo; 
                
                var item = new Balanca();
                // Each numeric column must hold a value: DBNull turns into an empty string, which
                // int.Parse rejects with an exception.
                item.BalancaId = int.Parse(dr["balanca_id"].ToString());
                item.Codigo = int.Parse(dr["codigo"].ToString());
                item.Descricao = dr["descricao"].ToString();
                item.DigitoInicial = int.Parse(dr["digito_inicial"].ToString());
                item.QtdeDigitoCodigoProduto = int.Parse(dr["qtd_dig_cod_produto"].ToString());
                item.QtdeDigitoValorProduto = int.Parse(dr["qtd_dig_valor_produto"].ToString());
                item.QtdeCasasDecimaisValorProduto = int.Parse(dr["qtd_casas_decimais_vlr_prod"].ToString());
                // A numeric string such as "1" parses to the enum value 1; text that does not
                // parse leaves balancaTipo at its default, 0.
                System.Enum.TryParse(dr["tipo"].ToString(), out balancaTipo);
                item.BalancaTipo = balancaTipo;

                lista.Add(item);
            }

            return lista;
        }

        public int ObterNovoId()
        {
            // GEN_ID with step 1 advances the generator and returns the new value; RDB$DATABASE is
            // Firebird's one-row system table, so one row comes back. The increment stays even if
            // no insert follows.
            string strsql = "SELECT GEN_ID(GEN_BALANCA_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strsql);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
            }

            // Reached only when the query returns no row.
            return -1;
        }

        private void AtualizaGenerator()
        {
            string strsql = "SET GENERATOR GEN_BALANCA_ID TO 0";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoComRetorno(strsql);
            }
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a SQL literal, e.g. a'b becomes a''b;
        /// null stays null, which string.Format writes as an empty string.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
