/*
 * Links a sale to its orders through venda_pedido rows, each with a status and an order type.
 * Incluir inserts one row per link, and CancelarPorVendaId marks every link of a sale as cancelled
 * while keeping the rows. ExcluirPorVendaId deletes the links, and ObterPorVendaId reads them
 * back. Each statement runs on its own newly opened and disposed context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class VendaPedidoRepository : IVendaPedidoRepository
    {
        FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                var strSelect = "select "+
                    "vp.venda_pedido_id, "+
                    "vp.venda_id, "+
                    "vp.pedido_id, "+
                    "vp.status, "+
                    "vp.tipo_pedido "+
                    "from "+
                    "venda_pedido vp ";

                return strSelect;
            }
        }


        public void Incluir(IEnumerable<VendaPedido> vendaPedidos)
        {
            // Each link is inserted on its own new context, with one statement per item; an empty
            // sequence opens no context at all.
            foreach (var vendaPedido in vendaPedidos)
            {
                string strSql = @"insert into venda_pedido (venda_id, pedido_id, status, tipo_pedido ) values ({0}, {1}, {2}, {3}); ";

                // No venda_pedido_id is sent, and status and type are stored as their integer
                // values.
                strSql = string.Format(strSql, vendaPedido.VendaId, vendaPedido.PedidoId, (int)vendaPedido.Status, (int)vendaPedido.TipoPedido);


                using (_db = new FbAdoPDVContext())
                {
                    _db.ExecutaComando(strSql);
                }
            }
        }

        public void CancelarPorVendaId(Int64 vendaId)
        {
            // Cancelling sets the status on every link of the sale but keeps the rows, so
            // ObterPorVendaId still returns them afterwards.
            var strSql = String.Format("update venda_pedido set status = {0} where venda_id = {1}; ", (int)EnumVendaPedidoStatus.Cancelado, vendaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void ExcluirPorVendaId(Int64 vendaId)
        {
            var strSql = String.Format("delete from venda_pedido where venda_id = {0}; ", vendaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public IEnumerable<VendaPedido> ObterPorVendaId(Int64 vendaId)
        {
            var where = String.Format(" where vp.venda_id = {0}", vendaId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + where));
            }
        }


        private IEnumerable<VendaPedido> TransfomarEmLista(FbDataReader dr)
        {
            EnumVendaPedidoTipo tipoPedido;

            var lst = new List<VendaPedido>();

            while (dr.Read())
            {
                var vendaPedido = new VendaPedido();
                vendaPedido.VendaPedidoId = long.Parse(dr["venda_pedido_id"].ToString());
                vendaPedido.VendaId = long.Parse(dr["venda_id"].ToString());
                vendaPedido.PedidoId = long.Parse(dr["pedido_id"].ToString());
                // Only the text "1" maps to Ativo; any other stored status, including an unknown
                // one, reads as Cancelado.
                vendaPedido.Status = dr["status"].ToString().Equals("1") ? EnumVendaPedidoStatus.Ativo : EnumVendaPedidoStatus.Cancelado;
                // When TryParse cannot read the type, it is left at the default enum value, zero.
                Enum.TryParse(dr["tipo_pedido"].ToString(), out tipoPedido);
                vendaPedido.TipoPedido = tipoPedido;

                lst.Add(vendaPedido);
            }

            return lst;
        }
    }
}
