/*
 * Stores user accounts in Firebird in the same way as the client repository: SQL text is built
 * with escaped values and each method runs it on a fresh AtualizacaoSistemaContext. Passwords go
 * through Criptografar whenever they are written, on insert and in RedefinirSenha, and are read
 * back exactly as stored. The permission enum is saved as a number and parsed back when rows are
 * read. TransfomarEmLista maps one row to one Usuario, and ObterNovoId takes ids from a generator.
 */
using FirebirdSql.Data.FirebirdClient;
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.InfraData.Context;
using Zenroren.AtualizadorOnline.Server.Interfaces.Repository;
using Zenroren.AtualizadorOnline.Server.ValueObject;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenroren.AtualizadorOnline.Server.InfraData.Repository
{
    public class UsuarioRepository : IUsuarioRepository, IDisposable
    {
        AtualizacaoSistemaContext _db;
        public UsuarioRepository() { _db = new AtualizacaoSistemaContext(); }

        string StrSelect
        {
            // Only the usuario table is read; no joins are involved.
            get { return "select u.* from usuario u "; }
        }

        public Usuario Incluir(Usuario obj)
        {
            // The id is fetched on a separate connection before the insert. The returned object
            // keeps the password the caller supplied, not the transformed value that was stored.
            obj.UsuarioId = ObterNovoId();
            // The permission is written as the number returned by GetHashCode on the enum value.
            string strIncluir = string.Format("insert into usuario ( usuario_id, data_cadastro, hora_cadastro, nome, email, login, senha, usuario_permissao, ativo ) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}); ", obj.UsuarioId, DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"), Escapar(obj.Nome), Escapar(obj.Email), Escapar(obj.Login), Escapar(ProtecaoZenroren.Criptografar(obj.Senha)), obj.UsuarioPermissao.GetHashCode(), obj.Ativo ? 1 : 0);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strIncluir);
            }
            return obj;
        }

        public void Atualizar(Usuario obj)
        {
            // Login and password are left untouched; the password changes only through
            // RedefinirSenha.
            string strAtualizar = string.Format("update usuario set nome = '{0}', email = '{1}', usuario_permissao = {2}, ativo = {3} where usuario_id = {4}; ", Escapar(obj.Nome), Escapar(obj.Email), obj.UsuarioPermissao.GetHashCode(), obj.Ativo ? 1 : 0, obj.UsuarioId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strAtualizar);
            }
        }

        public void RedefinirSenha(int usuarioId, string novaSenha)
        {
            // Stores only the result of passing novaSenha through Criptografar.
            string strAtualizar = string.Format("update usuario set senha = '{0}' where usuario_id = {1}; ", Escapar(ProtecaoZenroren.Criptografar(novaSenha)), usuarioId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(strAtualizar);
            }
        }

        public Usuario ObterPorId(int id)
        {
            string strWhere = string.Format(" where u.usuario_id = {0} ", id);
            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public Usuario ObterPorEmail(string email)
        {
            string strWhere = string.Format(" where u.email = '{0}' ", Escapar(email));
            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public Usuario ObterPorLogin(string login)
        {
            string strWhere = string.Format(" where u.login = '{0}' ", Escapar(login));
            using (_db = new AtualizacaoSistemaContext())
            {
                // Returns null when no login matches; any later password check has to compare
                // against the stored, transformed value.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<Usuario> ObterTodos(bool apenasAtivos = true)
        {
            string strWhereAtivo = " where u.ativo = 1 ";
            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + (apenasAtivos ? strWhereAtivo : "")));
            }
        }
        /// <summary>
        /// One row becomes one Usuario, and an empty reader gives an empty list.
        /// </summary>
        private IEnumerable<Usuario> TransfomarEmLista(FbDataReader dr)
        {
            List<Usuario> ret = new List<Usuario>();
            while (dr.Read())
            {
                // A permission that does not parse leaves usuarioPermissao at the enum default of
                // 0 instead of throwing.
                Enum.TryParse(dr["usuario_permissao"].ToString(), out UsuarioPermissao usuarioPermissao);
                ret.Add(new Usuario()
                {
                    UsuarioId = int.Parse(dr["usuario_id"].ToString()),
                    DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString()),
                    Nome = dr["nome"].ToString(),
                    Email = dr["email"].ToString(),
                    Login = dr["login"].ToString(),
                    Senha = dr["senha"].ToString(),
                    UsuarioPermissao = usuarioPermissao,
                    Ativo = int.Parse(dr["ativo"].ToString()) != 0,

                });
            }

            return ret;
        }

        /// <summary>
        /// Returns the next value of GEN_USUARIO_ID, or -1 if no row comes back.
        /// </summary>
        int ObterNovoId()
        {
            string strSql = "SELECT GEN_ID(GEN_USUARIO_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new AtualizacaoSistemaContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);
                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                return -1;
            }
        }

        /// <summary>
        /// Same quote doubling as in the client repository; null passes through unchanged.
        /// </summary>
        static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the context left in _db by the most recent call.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }
}
