using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaDuplicataRepository : INotaFiscalSaidaDuplicataRepository, IDisposable
    {
        private FbAdoContabilContext _db;

        /// <summary>
        /// Inserts the link between an invoice and a receivable instalment. The situacao column is
        /// always written as 1.
        /// </summary>
        public void Incluir(NotaFiscalSaidaDuplicata notaFiscalSaidaDuplicata)
        {
            // All values are formatted straight into the SQL text, so each must render as a
            // numeric literal.
            var strSelect = string.Format("insert into nf_saida_duplicata (id_empresa, id_nf, id_contas_receber, situacao ) values ({0}, {1}, {2}, {3}); ",
                notaFiscalSaidaDuplicata.EmpresaId, notaFiscalSaidaDuplicata.NotaFiscalSaidaId, notaFiscalSaidaDuplicata.ContaReceberId, 1);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSelect);
            }
        }

        #region IDisposable Support
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
        #endregion
    }
}
