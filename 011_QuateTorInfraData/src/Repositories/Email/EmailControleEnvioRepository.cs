/*
 * Logs each sent email in email_controle_envio, with its attached file details in email_arquivo,
 * and supports status updates and lookups by id or by reference month and year. Incluir takes a
 * new id from a Firebird generator, then writes the control row and the file row as two separate
 * commands, each in its own context. Enum values are stored as numbers and read back with
 * Enum.TryParse. TransfomarEmLista builds a complete list before each context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Email
{
    public class EmailControleEnvioRepository : IEmailControleEnvioRepository
    {
        /// <summary>
        /// Reassigned by every method; each context is disposed at the end of its using block.
        /// </summary>
        private FbAdoEmailContext _db;

        public string StrSelect
        {
            get
            {
                return "select ce.email_controle_envio_id, ce.data_cadastro, ce.hora_cadastro, ce.email_emitente, ce.email_destinatario, ce.tipo_envio, ce.mes_referencia, ce.ano_referencia, ce.status, ce.caminho_xml from email_controle_envio ce ";
            }
        }

        /// <summary>
        /// The id is fetched before either insert so both rows carry it, and it is set on the
        /// passed object, which is returned.
        /// </summary>
        public EmailControleEnvio Incluir(EmailControleEnvio emailControleEnvio)
        {
            emailControleEnvio.EmailControleEnvioId = ObterSatId();
            // Date and time come from DateTime.Now, not from the entity, and are written as
            // dd.MM.yyyy and HH:mm:ss text, which TransfomarEmLista combines back into
            // DataHoraCadastro.
            var strSql = string.Format("insert into email_controle_envio (" +
                " email_controle_envio_id" +
                ", data_cadastro" +
                ", hora_cadastro" +
                ", email_emitente" +
                ", email_destinatario" +
                ", tipo_envio" +
                ", mes_referencia" +
                ", ano_referencia" +
                ", status" +
                ", caminho_xml" +
                " ) values (" +
                "{0}, '{1}', '{2}', '{3}', '{4}', {5}, {6}, {7}, {8}, '{9}'" +
                "); "
               , emailControleEnvio.EmailControleEnvioId
               , DateTime.Now.Date.ToString("dd.MM.yyyy")
               , DateTime.Now.ToString("HH:mm:ss")
               , Sql(emailControleEnvio.EmailEmitente)
               , Sql(emailControleEnvio.EmailDestinatario)
               , emailControleEnvio.TipoEnvio.GetHashCode()
               , emailControleEnvio.MesReferencia
               , emailControleEnvio.AnoReferencia
               , emailControleEnvio.Status.GetHashCode()
               , Sql(emailControleEnvio.CaminhoXmls)
                );

            // Reads EmailArquivo, so it must not be null; otherwise a NullReferenceException is
            // thrown before anything is written.
            var strEmailArquivo = string.Format("insert into email_arquivo (" +
                " email_controle_envio_id" +
                ", nome_arquivo" +
                ", caminho_arquivo" +
                ", anexos" +
                " ) values (" +
                "{0}, '{1}', '{2}', '{3}'); ",
                emailControleEnvio.EmailControleEnvioId,
                Sql(emailControleEnvio.EmailArquivo.NomeArquivo),
                Sql(emailControleEnvio.EmailArquivo.CaminhoArquivo),
                Sql(emailControleEnvio.EmailArquivo.Anexos));

            // If this insert throws, the exception propagates and the file row is never attempted.
            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);

            // Any exception from the file insert is discarded, so the method returns normally once
            // the control row is saved.
            try
            {
                using (_db = new FbAdoEmailContext())
                    _db.ExecutaComando(strEmailArquivo);
            }
            catch { }
            
            return emailControleEnvio;
        }

        /// <summary>
        /// Writes the status as its numeric hash code; an unknown id updates no row.
        /// </summary>
        public void DefinirStatus(long emailControleEnvioId, EnumEmailControleStatus status)
        {
            var strSql = string.Format("update email_controle_envio set status = {0} where email_controle_envio_id = {1}; "
                , status.GetHashCode()
                , emailControleEnvioId
                );

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        /// <summary>
        /// FirstOrDefault yields null when no row has the id.
        /// </summary>
        public EmailControleEnvio ObterPorId(int emailControleEnvioId)
        {
            var strSql = string.Format(" where ce.email_controle_envio_id = {0} "
                , emailControleEnvioId);

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql)).FirstOrDefault();
        }

        public IEnumerable<EmailControleEnvio> ObterTodos()
        {
            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        /// <summary>
        /// Returns an empty list when no record has that month and year.
        /// </summary>
        public IEnumerable<EmailControleEnvio> ObterPorReferencia(int mes, int ano)
        {
            var strSql = string.Format(" where ce.mes_referencia = {0} and ce.ano_referencia = {1} "
                , mes
                , ano);

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql));
        }

        private IEnumerable<EmailControleEnvio> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<EmailControleEnvio>();

            while (dr.Read())
            {
                var email = new EmailControleEnvio();
                email.EmailControleEnvioId = int.Parse(dr["email_controle_envio_id"].ToString());
                // Rebuilds the timestamp from the date column reformatted as yyyy-MM-dd plus the
                // stored time text, which reads the same in any culture.
                email.DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString());
                email.EmailEmitente = dr["email_emitente"].ToString();
                email.EmailDestinatario = dr["email_destinatario"].ToString();
                EnumEmailControleStatus emailControleEnvioStatus;
                // An unparsable value leaves the enum's default; the same holds for the send type
                // below.
                Enum.TryParse<EnumEmailControleStatus>(dr["status"].ToString(), out emailControleEnvioStatus);
                email.Status = emailControleEnvioStatus;
                EnumEmailTipoEnvio tipoEmailEnvio;
                Enum.TryParse<EnumEmailTipoEnvio>(dr["tipo_envio"].ToString(), out tipoEmailEnvio);
                email.TipoEnvio = tipoEmailEnvio;
                // A null or non-numeric column makes int.Parse throw FormatException.
                email.MesReferencia = int.Parse(dr["mes_referencia"].ToString());
                email.AnoReferencia = int.Parse(dr["ano_referencia"].ToString());
                email.CaminhoXmls = dr["caminho_xml"].ToString();

                retorno.Add(email);
            }

            return retorno;
        }

        /// <summary>
        /// Advances the GEN_EMAIL_CONTROLE_ENVIO_ID generator by one and returns the new value, or
        /// -1 if no row comes back, in which case Incluir inserts with -1.
        /// </summary>
        private int ObterSatId()
        {
            var strSql = "SELECT GEN_ID(GEN_EMAIL_CONTROLE_ENVIO_ID, 1) as ID FROM RDB$DATABASE";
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
        /// Doubles single quotes for quoted literals, e.g. it's becomes it''s; null stays null and
        /// is formatted as nothing.
        /// </summary>
        private static string Sql(object valor)
        {
            return valor == null ? null : valor.ToString().Replace("'", "''");
        }
    }
}
