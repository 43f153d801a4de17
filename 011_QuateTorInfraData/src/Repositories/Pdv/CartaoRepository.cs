/*
 * Keeps card records in the cartao table of the Firebird database reached through FbAdoPDVContext.
 * Write methods format values into SQL text, double the single quotes in text fields and run the
 * result as one command. Read methods run the shared select and map the rows into a list while the
 * context is still open. Each call opens a new context in the _db field and disposes it before
 * returning.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class CartaoRepository : ICartaoRepository
    {
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get { return "select c.cartao_id, c.empresa_id, c.credenciadora_cartao_id, c.data_cadastro, c.tipo_cartao, c.descricao, c.ativo from cartao c "; }
        }

        //--> Cartao <--//

        public void Incluir(Cartao cartao)
        {
            // The registration date is always today's date from the local clock, not a value taken
            // from cartao. cartao_id is not supplied here. An Ativo that is false or null is
            // stored as 0.
            var strInsert = string.Format("insert into cartao (empresa_id, credenciadora_cartao_id, data_cadastro, tipo_cartao, descricao, ativo ) values ({0}, '{1}', '{2}', {3}, '{4}', {5}); ", cartao.EmpresaId, EscaparTexto(cartao.CredenciadoraCartao.CredenciadoraCartaoId), DateTime.Now.Date.ToString("dd.MM.yyyy"), cartao.TipoCartao.GetHashCode(), EscaparTexto(cartao.Descricao), cartao.Ativo == true ? 1 : 0);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strInsert);
            }
        }
        public void Alterar(Cartao cartao)
        {
            // Updates every column except data_cadastro, so the registration date never changes
            // after the insert. The row to update is chosen by CartaoId.
            var strUpdate = string.Format("update cartao set empresa_id = {0}, credenciadora_cartao_id = '{1}', tipo_cartao = {2}, descricao = '{3}', ativo = {4} where cartao_id = {5}; ", cartao.EmpresaId, EscaparTexto(cartao.CredenciadoraCartao.CredenciadoraCartaoId), cartao.TipoCartao.GetHashCode(), EscaparTexto(cartao.Descricao), cartao.Ativo == true ? 1 : 0, cartao.CartaoId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }
        public void Excluir(int cartaoId)
        {
            // This is a physical delete, so no row is kept afterwards.
            var strDelete = string.Format("delete from cartao where cartao_id = {0}", cartaoId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strDelete);
            }
        }
        
        public Cartao ObterPorId(int cartaoId)
        {
            var strWhere = string.Format(" where c.cartao_id = {0}", cartaoId);
            using (_db = new FbAdoPDVContext())
            {
                // Returns null when no card has this id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }
        public IEnumerable<Cartao> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                // The list is complete before the context is disposed, so it stays usable
                // afterwards.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        // Metodo interno transformar dados em uma lista

        private IEnumerable<Cartao> TransfomarEmLista(FbDataReader dr)
        {
            List<Cartao> lstRetorno = new List<Cartao>();

            while (dr.Read())
            {
                var enumTipoCartao = new EnumTipoCartao();
                
                var cartao = new Cartao();
                cartao.CartaoId = int.Parse(dr["cartao_id"].ToString());
                cartao.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                // CredenciadoraCartao must already be non-null after a Cartao is constructed,
                // because the id is set on it directly.
                cartao.CredenciadoraCartao.CredenciadoraCartaoId = dr["credenciadora_cartao_id"].ToString();
                cartao.DataCadastro = DateTime.Parse(dr["data_cadastro"].ToString());
                // A tipo_cartao value that fails to parse leaves the enum's default value.
                Enum.TryParse(dr["tipo_cartao"].ToString(), out enumTipoCartao);
                cartao.TipoCartao = enumTipoCartao;
                cartao.Descricao = dr["descricao"].ToString();
                // Only 1 counts as active; any other number is read as false.
                cartao.Ativo = int.Parse(dr["ativo"].ToString()) == 1 ? true : false;
                
                lstRetorno.Add(cartao);
            }
            return lstRetorno;
        }

        private static string EscaparTexto(string texto)
        {
            // Same quote doubling as in the writes. Null stays null, and string.Format then prints
            // it as an empty literal.
            return texto == null ? null : texto.Replace("'", "''");
        }
    }
}
