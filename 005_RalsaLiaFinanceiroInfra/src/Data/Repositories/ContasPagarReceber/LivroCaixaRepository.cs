/*
 * Inserts cash book entries into livro_caixa. The id is taken first from the GEN_LIVRO_CAIXA_ID
 * generator through GEN_ID on the single-row RDB$DATABASE and stored on the entity. Then the
 * insert text is built with escaped text fields and run in a new FbAdoContabilContext.
 */
using System;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber
{
    public class LivroCaixaRepository : ILivroCaixaRepository
    {
        private FbAdoContabilContext _db;

        public LivroCaixa Incluir(LivroCaixa livroCaixa)
        {
            // Fetched before the insert so the row and the returned object carry the same id.
            livroCaixa.LivroCaixaId = ObterNovoId();

            // The date is written as day.month.four-digit year, and the amount passes through
            // Texto.TrocaVirgulaPorPonto before it is placed in the text.
            var strInsert = string.Format("insert into livro_caixa (id, id_empresa, id_historico, origem, " +
              "data, valor, complemento, nconta, sistema ) " +
              "values ({0}, {1}, {2}, '{3}','{4}',{5},'{6}','{7}',{8}); ",
              livroCaixa.LivroCaixaId,
              livroCaixa.EmpresaId,
              livroCaixa.HistoricoId,
              EscaparAspas(livroCaixa.Origem),
              livroCaixa.Data.ToString("dd.MM.yyyy"),
              Texto.TrocaVirgulaPorPonto(livroCaixa.Valor),
              EscaparAspas(livroCaixa.Complemento),
              EscaparAspas(livroCaixa.NConta),
              livroCaixa.Sistema
              );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strInsert);
                return livroCaixa;
            }
        }

        private static string EscaparAspas(string valor)
        {
            // Doubles single quotes; a null value ends up as an empty quoted literal.
            return valor == null ? null : valor.Replace("'", "''");
        }

        private int ObterNovoId()
        {
            string strSelect = string.Format("SELECT GEN_ID(GEN_LIVRO_CAIXA_ID, 1) as ID FROM RDB$DATABASE");

            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSelect);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                // Returned only when the generator query yields no row.
                return -1;
            }
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
