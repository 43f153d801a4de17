/*
 * Gives read-only access to mensagem_erro rows. Each query opens its own FbAdoSATContext, and
 * TransfomarEmLista copies the rows into a list, mapping tipo onto EnumMensagemErroTipo.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Geral.MensagensErro;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class SatMensagemErroRepository : ISatMensagemErroRepository
    {
        private FbAdoSATContext _db;

        public string StrSelect
        {
            get
            {
                return "select me.mensagem_erro_id, me.tipo, me.descricao " +
                       "from mensagem_erro me ";
            }
        }

        public MensagemErro ObterPorId(int mensagemErroId)
        {
            var strWhere = string.Format(" where me.mensagem_erro_id = {0}", mensagemErroId);
            using (_db = new FbAdoSATContext())
            {
                // Returns null when no row has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<MensagemErro> ObterTodos()
        {
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        private IEnumerable<MensagemErro> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<MensagemErro>();

            while (dr.Read())
            {
                var satMensagemErro = new MensagemErro();
                // A NULL mensagem_erro_id reads as empty text and makes int.Parse throw.
                satMensagemErro.MensagemErroId = int.Parse(dr["mensagem_erro_id"].ToString());
                satMensagemErro.Descricao = dr["descricao"].ToString();

                var tipo = EnumMensagemErroTipo.Importante;
                // Enum.TryParse accepts either a member name or its numeric text from the tipo
                // column.
                Enum.TryParse(dr["tipo"].ToString(), out tipo);
                satMensagemErro.Tipo = tipo;

                lista.Add(satMensagemErro);
            }

            return lista;
        }
    }
}
