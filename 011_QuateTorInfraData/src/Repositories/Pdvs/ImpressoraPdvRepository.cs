/*
 * Reads and writes the printer setting in the impressora table of the PDV database. Incluir takes
 * a new key from a generator through ObterImpressoraId and inserts with parameters, and Alterar
 * updates the row with that key. ObterImpressora maps only the first row returned into an
 * Impressora, or returns null when the table is empty. Each call opens and disposes its own
 * context, which is stored in the instance field.
 */
using System;
using System.Linq;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Impressoras;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class ImpressoraPdvRepository : IImpressoraPdvRepository
    {
        FbAdoPDVContext _db;

        private static string StrSelect
        {
            get
            {
                var strSelect = "select "+
                    "i.impressora_id, "+
                    "i.nome_impressora, "+
                    "i.nome_fabricante, "+
                    "i.modelo_impressora, "+
                    "i.comunicacao, "+
                    "i.ativo "+
                    "from "+
                    "impressora i ";

                return strSelect;
            }
        }


        public void Incluir(Impressora impressora)
        {
            // The key comes from GEN_IMPRESSORA_ID on a separate context that is opened and closed
            // before the insert opens its own. If the generator returns no row, -1 is used.
            var impressoraId = ObterImpressoraId();

            var fbCmd = new FbCommand();
            fbCmd.CommandText = "insert into impressora (impressora_id, nome_impressora, nome_fabricante, modelo_impressora, comunicacao, ativo ) values (@impressora_id, @nome_impressora, @nome_fabricante, @modelo_impressora, @comunicacao, @ativo); ";

            fbCmd.Parameters.AddWithValue("@impressora_id", impressoraId);
            // Null names are stored as empty strings. The communication enum is stored as its name
            // text, which TransfomarEmLista parses back with case ignored.
            fbCmd.Parameters.AddWithValue("@nome_impressora", impressora.NomeImpressora ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@nome_fabricante", impressora.NomeFabricante ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@modelo_impressora", impressora.ModeloImpressora ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@comunicacao", impressora.Comunicacao.ToString());
            // Ativo is stored as 1 or 0, and on read only 1 counts as true.
            fbCmd.Parameters.AddWithValue("@ativo", impressora.Ativo ? 1 : 0);

            using (_db = new FbAdoPDVContext())
            {
                fbCmd.Connection = _db.ObterConnection();
                fbCmd.ExecuteNonQuery();
            }
        }

        public void Alterar(Impressora impressora)
        {
            var fbCmd = new FbCommand();
            fbCmd.CommandText = "update impressora set nome_impressora = @nome_impressora, nome_fabricante = @nome_fabricante, modelo_impressora = @modelo_impressora, comunicacao = @comunicacao, ativo = @ativo where impressora_id = @impressora_id ";

            fbCmd.Parameters.AddWithValue("@nome_impressora", impressora.NomeImpressora ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@nome_fabricante", impressora.NomeFabricante ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@modelo_impressora", impressora.ModeloImpressora ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@comunicacao", impressora.Comunicacao.ToString());
            fbCmd.Parameters.AddWithValue("@ativo", impressora.Ativo ? 1 : 0);
            // ImpressaoId selects the row; a key that matches no row updates nothing and raises no
            // error.
            fbCmd.Parameters.AddWithValue("@impressora_id", impressora.ImpressaoId);

            using (_db = new FbAdoPDVContext())
            {
                fbCmd.Connection = _db.ObterConnection();
                fbCmd.ExecuteNonQuery();
            }
        }

        public Impressora ObterImpressora()
        {
            using (_db = new FbAdoPDVContext())
            {
                // Only the first row read becomes the result; an empty table gives null.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }


        private Impressora TransfomarEmLista(FbDataReader dr)
        {
            EnumInterfaceDeComunicacao comunicacao;

            Impressora impressora = null;

            if (dr.Read())
            {
                impressora = new Impressora();
                impressora.ImpressaoId = int.Parse(dr["impressora_id"].ToString());
                impressora.NomeImpressora = dr["nome_impressora"].ToString();
                impressora.NomeFabricante = dr["nome_fabricante"].ToString();
                impressora.ModeloImpressora = dr["modelo_impressora"].ToString();
                // A stored name that is not an enum member leaves comunicacao at its default
                // value, and no exception is thrown.
                Enum.TryParse(dr["comunicacao"].ToString(), true, out comunicacao);
                impressora.Comunicacao = comunicacao;
                impressora.Ativo = 1 == int.Parse(dr["ativo"].ToString()) ? true : false;
            }

            return impressora;
        }

        private int ObterImpressoraId()
        {
            // GEN_ID with step 1 advances the generator and reads the new value in a single-row
            // select, so each call uses up one value.
            string strSql = @"SELECT GEN_ID(GEN_IMPRESSORA_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);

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
    }
}
