/*
 * Stores and reads the links between customer orders and output invoices in fnc_pedido_cliente_nf.
 * Incluir turns each link into an insert statement and sends them all as one batch through a
 * single context. The delete and the two queries each build one statement and open their own
 * FbAdoContabilContext in a using block. For reads, TransfomarEmLista copies the rows into
 * PedidoClienteNotaFiscal objects, and _db remembers the context of the latest call for Dispose.
 */
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.PedidosCliente
{
    public class PedidoClienteNotaFiscalRepository : IPedidoClienteNotaFiscalRepository, IDisposable
    {
        private FbAdoContabilContext _db;
        private string _strSelect
        {
            get
            {
                // Only id_funcionario is coalesced, so a null funcionario reads back as 0; the
                // other three columns go to int.Parse as they are.
                return "select pe.id_empresa, pe.id_pedido, pe.id_nf, coalesce(pe.id_funcionario, 0) as id_funcionario from fnc_pedido_cliente_nf pe ";
            }
        }
        public void Incluir(IEnumerable<PedidoClienteNotaFiscal> pedidosClienteNotaFiscal)
        {
            // Each statement ends in "; " and is appended on its own line, so the batch holds one
            // insert per item: two links give two inserts. An empty sequence still opens a context
            // and passes an empty builder.
            var sbLote = new StringBuilder();
            foreach (var item in pedidosClienteNotaFiscal)
            {
                var strComando = string.Format("insert into fnc_pedido_cliente_nf (id_empresa, id_pedido, id_nf, id_funcionario ) values ({0}, {1}, {2}, {3}); ",
                    item.EmpresaId,
                    item.PedidoId,
                    item.NotaFiscalSaidaId,
                    item.FuncionarioId);
                sbLote.AppendLine(strComando);
            }
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComandoLote(sbLote);
            }
        }
        /// <summary>
        /// Removes every link of the given invoice, whatever order or empresa it belongs to.
        /// </summary>
        public void ExcluirPorNfId(int nfId)
        {
            var strComando = string.Format("delete from fnc_pedido_cliente_nf where id_nf = {0};", nfId);
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strComando);
            }
        }
        /// <summary>
        /// Returns every link for the invoice; an invoice with no links gives an empty sequence.
        /// </summary>
        public IEnumerable<PedidoClienteNotaFiscal> ObterPorNfId(int nfId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pe.id_nf = {0} ", nfId)));
            }
        }
        public IEnumerable<PedidoClienteNotaFiscal> ObterTodas()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }
        /// <summary>
        /// Reads the whole reader into a list while the caller's context is still open; no rows
        /// give an empty list.
        /// </summary>
        private IEnumerable<PedidoClienteNotaFiscal> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            var pedidosClienteNotaFiscal = new List<PedidoClienteNotaFiscal>();

            while (dr.Read())
            {
                var pedidoClienteNotaFiscal = new PedidoClienteNotaFiscal();
                pedidoClienteNotaFiscal.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                pedidoClienteNotaFiscal.PedidoId = int.Parse(dr["id_pedido"].ToString());
                pedidoClienteNotaFiscal.NotaFiscalSaidaId = int.Parse(dr["id_nf"].ToString());
                pedidoClienteNotaFiscal.FuncionarioId = int.Parse(dr["id_funcionario"].ToString());

                pedidosClienteNotaFiscal.Add(pedidoClienteNotaFiscal);
            }

            return pedidosClienteNotaFiscal;
        }
        public void Dispose()
        {
            if (_db != null)
            {
                _db.Dispose();
            }
        }
    }
}
