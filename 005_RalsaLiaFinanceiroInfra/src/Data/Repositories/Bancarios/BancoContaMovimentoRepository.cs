/*
 * Records a bank account movement in banco_contas_movimento. Incluir first takes a new id from a
 * Firebird generator through ObterNovoId and stores it on the movement. It then builds and runs
 * the insert in a second context. Both methods assign their context to the same _db field.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Bancarios
{
    public class BancoContaMovimentoRepository : IBancoContaMovimentoRepository

    {
        private FbAdoContabilContext _db;

        /// <summary>
        /// The movement's id is overwritten before the insert, so any id the caller set is
        /// replaced. If ObterNovoId returns -1, that value is what gets inserted.
        /// </summary>
        public BancoContaMovimento Incluir(BancoContaMovimento bancoContaMovimento)
        {
            bancoContaMovimento.BancoContaMovimentoId = ObterNovoId();

            // Data is written day first, then month, then four-digit year, separated by dots,
            // inside quotes. Tipo and Conciliado are written through GetHashCode as plain unquoted
            // numbers.
            var sql = string.Format("insert into banco_contas_movimento (id, id_empresa, id_conta, origem, id_historico, tipo, conciliado, valor, data, sistema, id_cartao, nconta, id_plano_contas ) values ({0}, {1}, '{2}', '{3}', {4}, {5}, {6}, {7}, '{8}', {9}, {10}, '{11}', {12}); ",
                bancoContaMovimento.BancoContaMovimentoId, bancoContaMovimento.EmpresaId, EscaparAspas(bancoContaMovimento.BancoConta.BancoContaId), EscaparAspas(bancoContaMovimento.Origem), bancoContaMovimento.HistoricoId, 
                bancoContaMovimento.Tipo.GetHashCode(), bancoContaMovimento.Conciliado.GetHashCode(), Texto.TrocaVirgulaPorPonto(bancoContaMovimento.Valor), 
                bancoContaMovimento.Data.ToString("dd.MM.yyyy"), bancoContaMovimento.Sistema, bancoContaMovimento.CartaoId, EscaparAspas(bancoContaMovimento.NaturezaConta), bancoContaMovimento.PlanoContaId);

            using (_db = new FbAdoContabilContext())
                _db.ExecutaComando(sql);

            return bancoContaMovimento;
        }

        /// <summary>
        /// GEN_ID adds 1 to the generator and returns the new value. RDB$DATABASE has exactly one
        /// row, so one id comes back; -1 is returned only if no row is read.
        /// </summary>
        private int ObterNovoId()
        {
            var sql = "SELECT GEN_ID(GEN_BANCO_CONTAS_MOVIMENTO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(sql);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
            }

            return -1;
        }

        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
