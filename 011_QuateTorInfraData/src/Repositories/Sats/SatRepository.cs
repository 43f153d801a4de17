/*
 * Stores SAT devices across three tables: sat, its brand in sat_marca and its settings in
 * sat_configuracao, all in the SAT Firebird database. Writes build SQL text with string.Format,
 * pass text values through EscaparTexto to double single quotes, and open a fresh FbAdoSATContext
 * per call in the shared _db field. Removal is logical: Excluir sets ativo to 0, the read methods
 * filter on ativo = 1, and TransfomarEmLista maps each joined row to one Sat. New ids come from
 * two Firebird generators, one per table, read before the inserts.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class SatRepository : ISatRepository
    {
        FbAdoSATContext _db;

        public string StrSelect
        {
            get
            {
                // Both joins are inner joins, so a device whose brand or configuration row is
                // missing is not returned at all.
                return "select s.sat_id, s.descricao, s.serie, s.modelo, s.ativo, s.tipo_chamada_dll, sm.sat_marca_id, sm.descricao as marca_descricao, sm.ativo as marca_ativo, sc.sat_configuracao_id, sc.codigo_ativacao, sc.codigo_emergencia, sc.caminho_salvar_xml, sc.cnpj_software_house, sc.cnpj_cliente, sc.assinatura_ac from sat s inner join sat_marca sm on (sm.sat_marca_id = s.sat_marca_id) inner join sat_configuracao sc on (sc.sat_configuracao_id = s.sat_configuracao_id)";
            }
        }

        /// <summary>
        /// Both ids are reserved before any insert, and the configuration row goes in first because
        /// the sat row refers to it through sat_configuracao_id. Ativo is written as 1 and
        /// TipoChamadaDll as its numeric enum value; only the brand's id is written, so no
        /// sat_marca row is created here.
        /// </summary>
        public Sat Incluir(Sat sat)
        {
            sat.SatConfiguracao.SatConfiguracaoId = ObterSatConfiguracaoId();
            sat.SatId = ObterSatId();

            string strSatConfiguracao = string.Format("insert into sat_configuracao ( sat_configuracao_id, codigo_ativacao, caminho_salvar_xml, cnpj_software_house, cnpj_cliente, assinatura_ac, codigo_emergencia ) values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}'); ",
                sat.SatConfiguracao.SatConfiguracaoId, EscaparTexto(sat.SatConfiguracao.CodigoAtivacao), EscaparTexto(sat.SatConfiguracao.CaminhoSalvarXml), EscaparTexto(sat.SatConfiguracao.CnpjSoftwareHouse), EscaparTexto(sat.SatConfiguracao.CnpjCliente), EscaparTexto(sat.SatConfiguracao.AssinaturaAc), EscaparTexto(sat.SatConfiguracao.CodigoEmergencia));

            string strSat = string.Format("insert into sat ( sat_id, descricao, serie, modelo, ativo, sat_marca_id, sat_configuracao_id, tipo_chamada_dll ) values ({0}, '{1}', '{2}', '{3}', {4}, {5}, {6}, {7}); ",
                sat.SatId, EscaparTexto(sat.Descricao), EscaparTexto(sat.Serie), EscaparTexto(sat.Modelo), 1, sat.Marca.SatMarcaId, sat.SatConfiguracao.SatConfiguracaoId, sat.TipoChamadaDll.GetHashCode());

            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(strSatConfiguracao);
                _db.ExecutaComando(strSat);
            }

            return sat;
        }

        /// <summary>
        /// Updates the device and its configuration by the ids already on the object; ativo is not
        /// touched, so an excluded device stays excluded.
        /// </summary>
        public void Alterar(Sat sat)
        {
            string strSatConfiguracao = string.Format("update sat_configuracao set codigo_ativacao = '{0}', codigo_emergencia = '{1}', caminho_salvar_xml = '{2}', cnpj_software_house = '{3}', cnpj_cliente = '{4}', assinatura_ac = '{5}' where sat_configuracao_id = {6} ",
                EscaparTexto(sat.SatConfiguracao.CodigoAtivacao), EscaparTexto(sat.SatConfiguracao.CodigoEmergencia), EscaparTexto(sat.SatConfiguracao.CaminhoSalvarXml), EscaparTexto(sat.SatConfiguracao.CnpjSoftwareHouse), EscaparTexto(sat.SatConfiguracao.CnpjCliente), EscaparTexto(sat.SatConfiguracao.AssinaturaAc), sat.SatConfiguracao.SatConfiguracaoId);            

            string strSat = string.Format("update sat set descricao = '{0}', serie = '{1}', modelo = '{2}', sat_marca_id = {3}, tipo_chamada_dll = {4} where sat_id = {5} ",
                EscaparTexto(sat.Descricao), EscaparTexto(sat.Serie), EscaparTexto(sat.Modelo), sat.Marca.SatMarcaId, sat.TipoChamadaDll.GetHashCode(), sat.SatId);

            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(strSat);
                _db.ExecutaComando(strSatConfiguracao);                
            }          
        }

        /// <summary>
        /// Sets ativo to 0 instead of deleting, so the row and its configuration remain, but
        /// ObterPorId and ObterTodos no longer return the device.
        /// </summary>
        public void Excluir(int satId)
        {
            string str = string.Format("update sat set ativo = 0 where sat_id = {0}", satId);

            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(str);
            }
        }

        public Sat ObterPorId(int satId)
        {
            // Returns null when the id is unknown or the device has been excluded.
            string strWhere = string.Format(" where s.ativo = {0} and s.sat_id = {1}", 1, satId);

            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<Sat> ObterTodos()
        {
            string strWhere = string.Format(" where s.ativo = {0}", 1);

            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + strWhere));
            }
        }

        /// <summary>
        /// Tests for the table by running a query on it: any exception, not only a missing table,
        /// gives false, and an empty table still gives true because only the query's execution is
        /// checked.
        /// </summary>
        public bool VerificarExistenciaTabelaSat()
        {
            string str = string.Format("select first 1 sat_id from sat");

            using (_db = new FbAdoSATContext())
            {
                try
                {
                    _db.ExecutaComandoComRetorno(str);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }               
            }
        }

        /// <summary>
        /// One Sat per row; Marca and SatConfiguracao are filled in place, so a new Sat must
        /// already hold instances of both.
        /// </summary>
        private IEnumerable<Sat> TransfomarEmLista(FbDataReader dr)
        {
            List<Sat> lstSat = new List<Sat>();

            while (dr.Read())
            {
                Sat sat = new Sat();
                sat.SatId = int.Parse(dr["sat_id"].ToString());
                sat.Descricao = dr["descricao"].ToString();
                sat.Serie = dr["serie"].ToString();
                sat.Modelo = dr["modelo"].ToString();
                EnumTipoChamadaDll tipoChamadaDll;
                // If parsing fails the call type stays at the enum's default value 0.
                Enum.TryParse(dr["tipo_chamada_dll"].ToString(), out tipoChamadaDll);
                sat.TipoChamadaDll = tipoChamadaDll;                
                // Only the value 1 counts as active; any other number gives false.
                sat.Ativo = int.Parse(dr["ativo"].ToString()) == 1 ? true : false;
                sat.Marca.SatMarcaId = int.Parse(dr["sat_marca_id"].ToString());
                sat.Marca.Descricao = dr["marca_descricao"].ToString();
                // Parses the column value as an integer, the same way as the device's own flag.
                sat.Marca.Ativo = int.Parse(dr["marca_ativo"].ToString()) == 1 ? true : false;

                sat.SatConfiguracao.SatConfiguracaoId = int.Parse(dr["sat_configuracao_id"].ToString());
                sat.SatConfiguracao.CodigoAtivacao = dr["codigo_ativacao"].ToString();
                sat.SatConfiguracao.CodigoEmergencia = dr["codigo_emergencia"].ToString();
                sat.SatConfiguracao.CaminhoSalvarXml = dr["caminho_salvar_xml"].ToString();
                sat.SatConfiguracao.CnpjSoftwareHouse = dr["cnpj_software_house"].ToString();
                sat.SatConfiguracao.CnpjCliente = dr["cnpj_cliente"].ToString();
                sat.SatConfiguracao.AssinaturaAc = dr["assinatura_ac"].ToString();

                lstSat.Add(sat);
            }

            return lstSat;
        }

        /// <summary>
        /// Duplica as aspas simples para uso seguro do texto em literais SQL
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            // Null stays null; for example d'agua becomes d''agua, which the database reads back
            // as the single quote.
            return valor == null ? null : valor.Replace("'", "''");
        }


        #region # Geração de ID

        /// <summary>
        /// Obtem um novo ID para a configuração do SAT
        /// </summary>
        /// <returns>Novo ID</returns>
        private int ObterSatConfiguracaoId()
        {
            // Advances GEN_SAT_CONFIGURACAO_ID by one and returns the new value; -1 comes back
            // only if the query yields no row.
            string str = "SELECT GEN_ID(GEN_SAT_CONFIGURACAO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoSATContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(str);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());

                return -1;
            }
        }

        /// <summary>
        /// Obtem um novo ID para SAT
        /// </summary>
        /// <returns>Novo ID</returns>
        private int ObterSatId()
        {
            // Same pattern on GEN_SAT_ID; each call consumes one id even if the insert later
            // fails.
            string str = "SELECT GEN_ID(GEN_SAT_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoSATContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(str);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());

                return -1;
            }
        }

        #endregion
    }
}
