/*
 * Stores operators in the Firebird table operador with SQL text built by string.Format, opening a
 * new FbAdoPDVContext for each call. Passwords are encrypted with Cripitrografia before every
 * write and before the Logar comparison, and decrypted when TransfomarEmLista maps rows back to
 * Operador objects. Queries append a where clause to StrSelect and keep only rows with ativo = 1.
 * Excluir clears that flag, while ExcluirTodos deletes every row and resets generator
 * GEN_OPERADOR_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Infra.Criptografia;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories
{
    public class OperadorRepository : IOperadorRepository
    {
        /// <summary>
        /// Context of the call in progress; each method replaces it in its own using block.
        /// </summary>
        FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                return @"select o.operador_id
                               , o.codigo
                               , o.nome
                               , o.cpf
                               , o.login
                               , o.senha
                               , o.tipo_operador
                               , o.ativo
                               , o.empresa_id
                         from operador o";
            }
        }

        /// <summary>
        /// operador_id is not part of this insert; ativo always starts at 1, and the operator type
        /// is stored as its GetHashCode integer.
        /// </summary>
        public void Incluir(Operador operador)
        {
            string strSql = string.Format(@"insert into operador (
                     codigo
                   , nome
                   , cpf
                   , login
                   , senha
                   , tipo_operador
                   , ativo
                   , empresa_id
                  ) values ('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, {7}); ",
                                    EscaparTexto(operador.Codigo),
                                    EscaparTexto(operador.Nome),
                                    EscaparTexto(operador.Cpf),
                                    EscaparTexto(operador.Login),
                                    EscaparTexto(Cripitrografia.Criptografar(operador.Senha)),
                                    operador.TipoOperador.GetHashCode(),
                                    1,
                                    operador.Empresa.EmpresaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Rewrites every column, including the password, which is encrypted again, and forces
        /// ativo to 1, so updating an operator removed by Excluir makes it active again.
        /// </summary>
        public void Alterar(Operador operador)
        {
            string strSql = string.Format(@"update operador set 
                    codigo = '{0}'
                  , nome = '{1}'
                  , cpf = '{2}'
                  , login = '{3}'
                  , senha = '{4}'
                  , tipo_operador = {5} 
                  , ativo = {6} 
                  where operador_id = {7} ",
                                    EscaparTexto(operador.Codigo),
                                    EscaparTexto(operador.Nome),
                                    EscaparTexto(operador.Cpf),
                                    EscaparTexto(operador.Login),
                                    EscaparTexto(Cripitrografia.Criptografar(operador.Senha)),
                                    operador.TipoOperador.GetHashCode(),
                                    1,
                                    operador.OperadorId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void Excluir(int operadorId)
        {
            string strSql = string.Format(@"update operador set 
                            ativo = 0
                            where operador_id = {0} ", operadorId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Deletes the operators of every company for good, then sets GEN_OPERADOR_ID back to 0 on
        /// a second connection.
        /// </summary>
        public void ExcluirTodos()
        {
            string strSql = "delete from operador; ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }

            AtualizaGenerator(0);
        }

        public Operador ObterPorCodigo(string codigo, int empresaId)
        {
            string strWhere = string.Format(" where o.ativo = 1 and o.codigo = '{0}' and o.empresa_id = {1}",
                EscaparTexto(codigo), empresaId);

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr).FirstOrDefault();
            }
        }

        public Operador ObterPorId(int operadorId)
        {
            string strWhere = string.Format(" where o.ativo = 1 and o.operador_id = {0}",
                operadorId);

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr).FirstOrDefault();
            }
        }

        public IEnumerable<Operador> ObterTodos()
        {
            string strWhere = " where o.ativo = 1";

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr);
            }
        }

        /// <summary>
        /// The password is encrypted the same way as on write and compared as text with the stored
        /// value, so a match needs Criptografar to give the same output for the same input; returns
        /// null when no active operator matches.
        /// </summary>
        public Operador Logar(string login, string senha)
        {
            string strWhere = string.Format(" where o.ativo = 1 and o.login = '{0}' and o.senha = '{1}'",
                EscaparTexto(login), EscaparTexto(Cripitrografia.Criptografar(senha)));

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr).FirstOrDefault();
            }
        }

        public IEnumerable<Operador> ObterPorNome(string nome, int empresaId)
        {            
            // The name is matched as a substring with like; an empty name matches every active
            // operator of the company.
            string strWhere = string.Format(" where o.ativo = 1 and o.empresa_id = {0} and o.nome like '%{1}%'", 
                    empresaId, EscaparTexto(nome));
            
            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr);
            }
        }

        public IEnumerable<Operador> ObterTodosPorEmpresa(int empresaId)
        {
            string strWhere = string.Format(" where o.ativo = 1 and o.empresa_id = {0} ", empresaId);

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect + strWhere);

                return TransfomarEmLista(dr);
            }
        }

        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Reads the reader into a list while the caller's context is still open; no rows give an
        /// empty list, which ObterPorCodigo, ObterPorId and Logar turn into null through
        /// FirstOrDefault.
        /// </summary>
        private IEnumerable<Operador> TransfomarEmLista(FbDataReader dr)
        {
            var operadores = new List<Operador>();

            while (dr.Read())
            {
                var operador = new Operador();
                operador.OperadorId = int.Parse(dr["operador_id"].ToString());
                operador.Codigo = dr["codigo"].ToString();
                operador.Nome = dr["nome"].ToString();
                operador.Cpf = dr["cpf"].ToString();
                operador.Login = dr["login"].ToString();
                // The password is decrypted here, so Operador.Senha holds the plain value in
                // memory and Alterar encrypts it again on the next update.
                operador.Senha = Cripitrografia.Descriptografar(dr["senha"].ToString());
                EnumTipoOperador operadorEnum;
                // If tipo_operador cannot be parsed, TryParse leaves the enum's zero value.
                Enum.TryParse(dr["tipo_operador"].ToString(), true, out operadorEnum);
                operador.TipoOperador = operadorEnum;
                // Only the text "1" counts as active; a null or any other value reads as false.
                operador.Ativo = dr["ativo"].ToString().Equals("1") ? true : false;
                operador.Empresa.EmpresaId = int.Parse(dr["empresa_id"].ToString());


                operadores.Add(operador);
            }

            return operadores;
        }

        /// <summary>
        /// Sets the generator to the given value; with the 0 that ExcluirTodos passes, the next
        /// GEN_ID step of one yields 1.
        /// </summary>
        private void AtualizaGenerator(long clienteId)
        {
            string strSql = string.Format("SET GENERATOR GEN_OPERADOR_ID TO {0}", clienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoComRetorno(strSql);
            }
        }
    }
}
