/*
 * Keeps email recipients in email_destinatario and their addresses in email_destinatario_item;
 * every read joins the two tables and filters to active recipients. New recipients get their id
 * from a Firebird generator. Their addresses are written separately by the second Incluir
 * overload, one command per address. Reads return one row per address, which TransfomarEmLista
 * folds back into one recipient holding all its addresses; because the join is inner, a recipient
 * with no address row is never returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Emails.Destinatarios;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Email
{
    public class EmailDestinatarioRepository : IEmailDestinatarioRepository
    {
        private FbAdoEmailContext _db;
        private string StrSelect
        {
            get
            {
                // No trailing space, so each where clause appended to it starts with a space.
                return "select ed.email_destinatario_id, ed.nome, ed.telefone, ed.ativo, di.email_destinatario_item_id, di.email from email_destinatario ed inner join email_destinatario_item di on (di.email_destinatario_id = ed.email_destinatario_id)";
            }
        }

        /// <summary>
        /// Always inserts the recipient as active and returns the same object with the generated id
        /// set; its addresses are not written here.
        /// </summary>
        public EmailDestinatario Incluir(EmailDestinatario emailDestinatario)
        {
            emailDestinatario.DestinatarioId = ObterNovoEmailDestinatarioId();
            var strSql = string.Format("insert into email_destinatario (email_destinatario_id, nome, telefone, ativo ) values ({0}, '{1}', '{2}', {3}); ",
                emailDestinatario.DestinatarioId,
                Sql(emailDestinatario.Nome),
                Sql(emailDestinatario.Telefone),
                1);

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);

            return emailDestinatario;
        }

        /// <summary>
        /// Each item gets its own context and command, so if one insert throws, earlier addresses
        /// stay stored and later ones are skipped.
        /// </summary>
        public void Incluir(IEnumerable<EmailDestinatarioItem> emailDestinatarioItens)
        {
            foreach (EmailDestinatarioItem item in emailDestinatarioItens)
            {
                var strSql = string.Format("insert into email_destinatario_item (email_destinatario_id, email ) values ({0}, '{1}'); ",
                    item.EmailDestinatarioId,
                    Sql(item.Email));

                using (_db = new FbAdoEmailContext())
                    _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Changes only name and phone; the active flag and the address rows are left as they are.
        /// </summary>
        public void Alterar(EmailDestinatario emailDestinatario)
        {
            var strSql = string.Format("update email_destinatario set nome = '{0}', telefone = '{1}' where email_destinatario_id = {2} ", Sql(emailDestinatario.Nome), Sql(emailDestinatario.Telefone), emailDestinatario.DestinatarioId);

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        /// <summary>
        /// This statement touches only email_destinatario; the address rows are deleted by
        /// ExcluirTodosEmailsPorDestinatario.
        /// </summary>
        public void Excluir(int destinatarioId)
        {
            var strSql = string.Format("delete from email_destinatario where email_destinatario_id = {0} ", destinatarioId);

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        public void ExcluirTodosEmailsPorDestinatario(int destinatarioId)
        {
            var strSql = string.Format("delete from email_destinatario_item where email_destinatario_id = {0} ", destinatarioId);

            using (_db = new FbAdoEmailContext())
                _db.ExecutaComando(strSql);
        }

        /// <summary>
        /// First throws InvalidOperationException when no active recipient with at least one
        /// address has this id.
        /// </summary>
        public EmailDestinatario ObterPorId(int destinatarioId)
        {
            var strSql = string.Format(" where ed.ativo = 1 and ed.email_destinatario_id = {0}", destinatarioId);

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql)).First();
        }

        public EmailDestinatario ObterPorEmail(string email)
        {
            // Matches the whole stored address exactly.
            var strSql = string.Format(" where ed.ativo = 1 and di.email = '{0}'", Sql(email));

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql)).First();
        }

        public IEnumerable<EmailDestinatario> ObterTodos()
        {
            var strSql = " where ed.ativo = 1 order by ed.email_destinatario_id";

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql));
        }

        public IEnumerable<EmailDestinatario> ObterPorNome(string nome)
        {
            // Matches names that contain the text; a null or empty name gives the pattern %% and
            // returns every active recipient.
            var strSql = string.Format(" where ed.ativo = 1 and ed.nome like '%{0}%' order by ed.email_destinatario_id", Sql(nome));

            using (_db = new FbAdoEmailContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strSql));
        }

        /// <summary>
        /// Folds the joined rows into one recipient per id with all its addresses. This only works
        /// if rows of the same recipient are adjacent, so the list queries order by id.
        /// </summary>
        private IEnumerable<EmailDestinatario> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<EmailDestinatario>();
            EmailDestinatario emailDestinatario = null;
            // 0 means no recipient has been started yet, so the first row does not add the
            // still-null entry.
            int destinatarioId = 0;
            while (dr.Read())
            {
                // A new id closes the current recipient, e.g. rows (7,a), (7,b), (9,c) add
                // recipient 7 with a and b when row 9 arrives, and recipient 9 with c after the
                // loop.
                if (destinatarioId != int.Parse(dr["email_destinatario_id"].ToString()))
                {
                    if (destinatarioId > 0)
                        retorno.Add(emailDestinatario);

                    emailDestinatario = new EmailDestinatario();
                    emailDestinatario.DestinatarioId = int.Parse(dr["email_destinatario_id"].ToString());
                    emailDestinatario.Nome = dr["nome"].ToString();
                    emailDestinatario.Telefone = dr["telefone"].ToString();
                    // Only the exact text 1 counts as active.
                    emailDestinatario.Ativo = dr["ativo"].ToString().Equals("1") ? true : false;
                }

                var item = new EmailDestinatarioItem { EmailDestinatarioItemId = int.Parse(dr["email_destinatario_item_id"].ToString()), EmailDestinatarioId = int.Parse(dr["email_destinatario_id"].ToString()) };
                item.DefinirEmail(dr["email"].ToString(), dr["email"].ToString());
                emailDestinatario.Emails.Add(item);
                destinatarioId = emailDestinatario.DestinatarioId;
            }
            // Adds the last recipient, which the loop never closes; on an empty reader it is still
            // null and the list stays empty.
            if (emailDestinatario != null)
                retorno.Add(emailDestinatario);

            return retorno;
        }

        /// <summary>
        /// Advances the GEN_EMAIL_DESTINATARIO_ID generator by one and returns the new value, or -1
        /// if no row comes back.
        /// </summary>
        private int ObterNovoEmailDestinatarioId()
        {
            var strSql = "SELECT GEN_ID(GEN_EMAIL_DESTINATARIO_ID, 1) as ID FROM RDB$DATABASE";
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
