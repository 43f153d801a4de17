/*
 * Saves and loads email sending settings in the email_configuracao Firebird table by formatting
 * SQL text and running it through a new FbAdoEmailContext per call. Text values go through Sql
 * before they are placed in quoted literals. The password is encrypted with Cripitrografia on
 * every write and decrypted on every read. Reads append a where clause to StrSelect and map the
 * rows in TransfomarEmLista, which fills a complete list before the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Infra.Criptografia;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Email
{
    public class EmailConfiguracaoRepository : IEmailConfiguracaoRepository
    {
        /// <summary>
        /// Each method puts a new context here and disposes it when its using block ends, so no
        /// connection stays open between calls.
        /// </summary>
        private FbAdoEmailContext _db;

        /// <summary>
        /// Ends with a space so a where clause can be appended directly; its column names are the
        /// keys TransfomarEmLista reads.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select ec.email_configuracao_id, ec.email, ec.senha, ec.smtp, ec.porta, ec.ssl, ec.tls, ec.assunto, ec.texto, ec.caminho_xml, ec.dia_mes_envio, ec.tipo_envio  from email_configuracao ec ";
            }
        }
        /// <summary>
        /// No id column is given, so the key is set on the database side. Booleans are written as 1
        /// or 0 and the send type as its enum hash code, which are the forms TransfomarEmLista
        /// parses back.
        /// </summary>
        public void Incluir(EmailConfiguracao emailConfiguracao)
        {
            var strSql = string.Format("insert into email_configuracao (" +
                " email" +
                ", senha" +
                ", smtp" +
                ", porta" +
                ", ssl" +
                ", tls" +
                ", assunto" +
                ", texto" +
                ", caminho_xml" +
                ", dia_mes_envio" +
                ", tipo_envio" +
                " ) values (" +
                "'{0}', '{1}', '{2}', '{3}', {4}, {5}, '{6}', '{7}', '{8}', {9}, {10}" +
                "); "
               , Sql(emailConfiguracao.Email)
               , Sql(Cripitrografia.Criptografar(emailConfiguracao.Senha))
               , Sql(emailConfiguracao.Smtp)
               , Sql(emailConfiguracao.Porta)
               , emailConfiguracao.Ssl ? 1 : 0
               , emailConfiguracao.Tls ? 1 : 0
               , Sql(emailConfiguracao.Assunto)
               , Sql(emailConfiguracao.Texto)
               , Sql(emailConfiguracao.CaminhoXml)
               , emailConfiguracao.DiaMesEnvio
               , emailConfiguracao.TipoEnvio.GetHashCode()
                );

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        /// <summary>
        /// Overwrites every column, including the password, which is re-encrypted from the entity's
        /// plain value; an unknown id updates no row.
        /// </summary>
        public void Alterar(EmailConfiguracao emailConfiguracao)
        {
            var strSql = string.Format("update email_configuracao set " +
                     " email = '{0}'" +
                     ", senha = '{1}'" +
                     ", smtp = '{2}'" +
                     ", porta = '{3}'" +
                     ", ssl = {4}" +
                     ", tls = {5}" +
                     ", assunto = '{6}'" +
                     ", texto = '{7}'" +
                     ", caminho_xml = '{8}'" +
                     ", dia_mes_envio = '{9}'" +
                     ", tipo_envio = '{10}'" +
                     " where email_configuracao_id = {11} "
               , Sql(emailConfiguracao.Email)
               , Sql(QuateTor.Infra.Criptografia.Cripitrografia.Criptografar(emailConfiguracao.Senha))
               , Sql(emailConfiguracao.Smtp)
               , Sql(emailConfiguracao.Porta)
               , emailConfiguracao.Ssl ? 1 : 0
               , emailConfiguracao.Tls ? 1 : 0
               , Sql(emailConfiguracao.Assunto)
               , Sql(emailConfiguracao.Texto)
               , Sql(emailConfiguracao.CaminhoXml)
               , emailConfiguracao.DiaMesEnvio
               , emailConfiguracao.TipoEnvio.GetHashCode()
               , emailConfiguracao.EmailConfiguracaoId
                );

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        public void Excluir(int emailConfiguracaoId)
        {
            var strSql = string.Format("delete from email_configuracao where email_configuracao_id = {0}"
                , emailConfiguracaoId);

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        /// <summary>
        /// FirstOrDefault yields null when no row has the id.
        /// </summary>
        public EmailConfiguracao ObterPorId(int EmailConfiguracaoId)
        {
            var strSql = string.Format(" where ec.email_configuracao_id = {0} "
                , EmailConfiguracaoId);

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql)).FirstOrDefault();
        }

        public IEnumerable<EmailConfiguracao> ObterTodos()
        {
            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        /// <summary>
        /// The list is fully built here, so callers get data that does not depend on the reader
        /// after the context is disposed.
        /// </summary>
        private IEnumerable<EmailConfiguracao> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<EmailConfiguracao>();

            while (dr.Read())
            {
                var email = new EmailConfiguracao();
                email.EmailConfiguracaoId = int.Parse(dr["email_configuracao_id"].ToString());
                email.DefinirEmail(dr["email"].ToString(), dr["email"].ToString());
                // Both arguments get the same decrypted password.
                email.DefinirSenha(Cripitrografia.Descriptografar(dr["senha"].ToString()), Cripitrografia.Descriptografar(dr["senha"].ToString()));
                email.Smtp = dr["smtp"].ToString();
                email.Porta = dr["porta"].ToString();
                // Any nonzero value reads as true.
                email.Ssl = int.Parse(dr["ssl"].ToString()) == 0 ? false : true;
                email.Tls = int.Parse(dr["tls"].ToString()) == 0 ? false : true;
                email.Assunto = dr["assunto"].ToString();
                // Texto is appended to rather than assigned.
                email.Texto.Append(dr["texto"].ToString());
                email.CaminhoXml = dr["caminho_xml"].ToString();
                // A null column turns into an empty string, and int.Parse then throws
                // FormatException.
                email.DefinirDiaMesEnvio(int.Parse(dr["dia_mes_envio"].ToString()));

                EnumEmailTipoEnvio tipoEmail;
                // If the stored number cannot be parsed, tipoEmail keeps the enum's default value.
                Enum.TryParse<EnumEmailTipoEnvio>(dr["tipo_envio"].ToString(), out tipoEmail);
                email.TipoEnvio = tipoEmail;

                retorno.Add(email);
            }

            return retorno;
        }

        /// <summary>
        /// Advances the GEN_EMAIL_CONFIGURACAO_ID generator by one and returns the new value, or -1
        /// if no row comes back; each call uses up a value.
        /// </summary>
        private int ObterSatId()
        {
            var strSql = "SELECT GEN_ID(GEN_EMAIL_CONFIGURACAO_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoEmailContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSql);
                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
                else
                    return -1;
            }
        }

        /// <summary>
        /// Doubles single quotes so text fits a quoted literal, e.g. it's becomes it''s; null stays
        /// null and string.Format prints it as nothing, giving ''.
        /// </summary>
        private static string Sql(object valor)
        {
            return valor == null ? null : valor.ToString().Replace("'", "''");
        }
    }
}
