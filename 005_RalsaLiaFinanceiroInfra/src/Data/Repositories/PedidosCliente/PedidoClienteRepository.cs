/*
 * Reads and updates customer orders and quotes stored in fnc_pedido_cliente and
 * fnc_pedido_cliente_itens. Every query shares one select that joins the header with its items,
 * the product packaging, the packaging unit and the client, so the reader yields one row per item.
 * TransfomarEmLista folds consecutive rows with the same id_pedido into one PedidoCliente holding
 * all its items. The status methods issue plain update statements, and FecharPedido and
 * AbrirPedido update the items together with the header. Each public method opens its own
 * FbAdoContabilContext in a using block and keeps it in _db, which Dispose releases.
 */
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.PedidosCliente
{
    public class PedidoClienteRepository : IPedidoClienteRepository, IDisposable
    {
        private FbAdoContabilContext _db;
        private string _strSelect
        {
            get
            {
                // The joins to items, produto_embalagens and fnc_embalagens are inner, so an order
                // without items, or an item without a matching packaging row, produces no row and
                // is absent from every result. The client is a left join, so missing client
                // columns read as null. Amounts are coalesced to 0 and the packaging factor to 1,
                // which keeps decimal.Parse in TransfomarEmLista from receiving an empty string.
                return @"select pc.id as id_pedido, pc.id_empresa, pc.codigo_pedido, coalesce(pc.codigo_orcamento, 0) as codigo_orcamento, pc.data_pedido, pc.data_orcamento, pc.id_cliente, coalesce(pc.id_funcionario, 0) as id_funcionario, coalesce(pc.id_vendedor, 0) as id_vendedor, coalesce(pc.valor_itens, 0) as valor_itens, coalesce(pc.valor_desconto, 0) valor_desconto, coalesce(pc.valor_total, 0) as valor_total,
                            coalesce(pc.valor_acrescimo, 0) as valor_acrescimo, coalesce(pc.valor_outras_despesas, 0) as valor_outras_despesas, coalesce(pc.vlr_frete, 0) as vlr_frete, coalesce(pc.status, 0) as status, pc.tipo, pc.cpf_cnpj_consumidor, pi.id_item, pi.id_produto, pi.id_grupo_produto, pi.id_embalagem, coalesce(pi.qtde, 0) as quantidade, coalesce(pi.valor_unitario_tabela, 0) as valor_unitario,
                            coalesce(pi.valor_desconto, 0) as valor_item_desconto, coalesce(pi.valor_acrescimo, 0) as valor_item_acrescimo, coalesce(pi.vlr_despesa_acessoriais, 0) as vlr_item_despesa_acessoriais, coalesce(pi.ipi_imposto, 0) as item_ipi_imposto, coalesce(pi.st_imposto, 0) as item_st_imposto, coalesce(pi.vlr_frete, 0) as vlr_item_frete, 
                            coalesce(pi.valor_total, 0) as valor_item_total, pe.cod_barras as codigo_barras_embalagem, coalesce(pe.vlr_venda, 0) as valor_venda_embalagem, e.unidade as unidade_medida_embalagem, coalesce(e.fator, 1) as fator_embalagem,
                            fc.cpf, fc.cnpj, fc.inscricao_estadual, fc.rg, fc.nome as razao_social, fc.nome_fantasia, comanda, coalesce(eh_comanda, 0) as eh_comanda from fnc_pedido_cliente pc inner join fnc_pedido_cliente_itens pi on (pi.id_pedido = pc.id and pi.id_empresa = pc.id_empresa) 
                            inner join produto_embalagens pe on (pe.id_produto = pi.id_produto and pe.id_grupo_produto = pi.id_grupo_produto and pe.id_embalagem = pi.id_embalagem) inner join fnc_embalagens e on (e.id = pe.id_embalagem) left join for_cli fc on (fc.id = pc.id_cliente) ";
            }
        }
        /// <summary>
        /// TransfomarEmLista needs all rows of one order next to each other; ordering by pc.id
        /// gives that for the queries that return several orders.
        /// </summary>
        private string _orderby
        {
            get
            {
                return " order by pc.id ";
            }
        }
        /// <summary>
        /// Changes only the header status; item statuses and qtde_faturada stay as they are, unlike
        /// FecharPedido and AbrirPedido.
        /// </summary>
        public void AlterarStatus(int pedidoId, int empresaId, PedidoClienteStatus status)
        {
            var strComandoPedidoCliente = string.Format("update fnc_pedido_cliente set status = {0} where id = {1} and id_empresa = {2}; ", (int)status, pedidoId, empresaId);
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strComandoPedidoCliente);
            }
        }
        public void FecharPedido(int pedidoId, int empresaId)
        {
            var strComandoPedidoCliente = string.Format("update fnc_pedido_cliente set status = {0} where id = {1} and id_empresa = {2}; ", (int)PedidoClienteStatus.Faturado, pedidoId, empresaId);
            // After closing, each item's qtde_faturada holds that item's qtde.
            var strComandoPedidoClienteItem = string.Format("update fnc_pedido_cliente_itens set status = {0}, qtde_faturada = qtde where id_pedido = {1} and id_empresa = {2}; ", (int)PedidoClienteStatus.Faturado, pedidoId, empresaId);
            // Both updates go through the same context one after the other, header first; the
            // header is updated even when the order has no items.
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strComandoPedidoCliente);
                _db.ExecutaComando(strComandoPedidoClienteItem);
            }
        }
        public void AbrirPedido(int pedidoId, int empresaId)
        {
            var strComandoPedidoCliente = string.Format("update fnc_pedido_cliente set status = {0} where id = {1} and id_empresa = {2}; ", (int)PedidoClienteStatus.Aberto, pedidoId, empresaId);
            // Items are set to the Aberto status here as well, while qtde_faturada goes back to
            // 0.
            var strComandoPedidoClienteItem = string.Format("update fnc_pedido_cliente_itens set status = {0}, qtde_faturada = 0 where id_pedido = {1} and id_empresa = {2}; ", (int)PedidoClienteStatus.Aberto, pedidoId, empresaId);
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strComandoPedidoCliente);
                _db.ExecutaComando(strComandoPedidoClienteItem);
            }
        }
        /// <summary>
        /// Filters on both id and empresa, so at most one order comes back; null when nothing
        /// matches or when the order yields no rows through the inner joins.
        /// </summary>
        public PedidoCliente ObterPorIdEEmpresaId(int peidoClienteId, int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pc.id = {0} and pc.id_empresa = {1}", peidoClienteId, empresaId))).FirstOrDefault();
            }
        }
        /// <summary>
        /// The filter has no empresa condition; the first order built from the matching rows is
        /// returned, or null.
        /// </summary>
        public PedidoCliente ObterPorCodigoOrcamento(int codigoOrcamento)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pc.codigo_orcamento = {0}", codigoOrcamento))).FirstOrDefault();
            }
        }
        public PedidoCliente ObterPorCodigoPedido(int codigoPedido)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pc.codigo_pedido = {0}", codigoPedido))).FirstOrDefault();
            }
        }
        public IEnumerable<PedidoCliente> ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus status, PedidoClienteTipoRegistro tipo, int empresaId)
        {
            var where = string.Format(" where pc.status = {0} and pc.tipo = {1} and pc.id_empresa = {2}", (int)status, (int)tipo, empresaId);
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + where + _orderby));
            }
        }
        /// <summary>
        /// Only rows with tipo 0 are read here, and the period applies to data_pedido. Both bounds
        /// are inclusive and are written into the SQL as day.month.year strings, so any time part
        /// of the DateTime arguments is dropped.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosPedidosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            var where = string.Format(" where pc.status = {0} and pc.tipo = 0 and pc.id_empresa = {1} and pc.data_pedido >= '{2}' and pc.data_pedido <= '{3}' ",
                (int)status, empresaId, dataInicial.ToString("dd.MM.yyyy"), dataFinal.ToString("dd.MM.yyyy"));
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + where + _orderby));
            }
        }
        /// <summary>
        /// Works like the order query above but reads tipo 1 and applies the period to
        /// data_orcamento instead.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            var where = string.Format(" where pc.status = {0} and pc.tipo = 1 and pc.id_empresa = {1} and pc.data_orcamento >= '{2}' and pc.data_orcamento <= '{3}' ", 
                (int)status, empresaId, dataInicial.ToString("dd.MM.yyyy"), dataFinal.ToString("dd.MM.yyyy"));
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + where + _orderby));
            }
        }
        public IEnumerable<PedidoCliente> ObterTodas()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + _orderby));
            }
        }
        /// <summary>
        /// Groups rows by comparing each row's id_pedido with aux, the id of the previous row. For
        /// ids 7, 7, 9: on the first row 7 differs from 0, so order 7 is created but not added. The
        /// second row only adds an item. On the third row 9 differs from 7, so order 7 is added and
        /// order 9 created. After the loop order 9 is added, giving two orders with two items and
        /// one item.
        /// </summary>
        private IEnumerable<PedidoCliente> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            PedidoClienteStatus status;
            PedidoClienteTipoRegistro tipo;

            var pedidosCliente = new List<PedidoCliente>();
            PedidoCliente pedidoCliente = null;
            var aux = 0;

            while (dr.Read())
            {
                if (aux != int.Parse(dr["id_pedido"].ToString()))
                {
                    // aux is still 0 on the first row, when pedidoCliente is null, so nothing is
                    // added there.
                    if (aux > 0)
                    {
                        pedidosCliente.Add(pedidoCliente);
                    }
                    pedidoCliente = new PedidoCliente();
                    pedidoCliente.PedidoClienteId = int.Parse(dr["id_pedido"].ToString());
                    pedidoCliente.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                    pedidoCliente.CodigoPedido = int.Parse(dr["codigo_pedido"].ToString());
                    pedidoCliente.CodigoOrcamento = int.Parse(dr["codigo_orcamento"].ToString());
                    pedidoCliente.DataPedido = DateTime.Parse(dr["data_pedido"].ToString());
                    // A null data_orcamento leaves DataOrcamento unassigned; data_pedido has no
                    // such check and is parsed directly.
                    if (dr["data_orcamento"] != DBNull.Value)
                    {
                        pedidoCliente.DataOrcamento = DateTime.Parse(dr["data_orcamento"].ToString());
                    }
                    pedidoCliente.FuncionarioId = int.Parse(dr["id_funcionario"].ToString());
                    pedidoCliente.VendedorId = int.Parse(dr["id_vendedor"].ToString());
                    pedidoCliente.ValorSomaItens = decimal.Parse(dr["valor_itens"].ToString());
                    pedidoCliente.ValorDesconto = decimal.Parse(dr["valor_desconto"].ToString());
                    pedidoCliente.ValorAcrescimo = decimal.Parse(dr["valor_acrescimo"].ToString());
                    pedidoCliente.ValorOutrasDespesas = decimal.Parse(dr["valor_outras_despesas"].ToString());
                    pedidoCliente.ValorFrete = decimal.Parse(dr["vlr_frete"].ToString());
                    pedidoCliente.ValorTotal = decimal.Parse(dr["valor_total"].ToString());
                    // When the text does not parse, the out variable holds the enum's default,
                    // value 0; numeric strings parse even when they match no named member.
                    Enum.TryParse(dr["status"].ToString(), out status);
                    Enum.TryParse(dr["tipo"].ToString(), out tipo);
                    pedidoCliente.Status = status;
                    pedidoCliente.TipoRegistro = tipo;

                    // These writes go straight into FornecedorCliente, relying on PedidoCliente's
                    // constructor to create it; client text columns that are null from the left
                    // join become empty strings through DBNull.ToString.
                    pedidoCliente.FornecedorCliente.FornecedorClienteId = int.Parse(dr["id_cliente"].ToString());
                    pedidoCliente.FornecedorCliente.Cnpj = dr["cnpj"].ToString();
                    pedidoCliente.FornecedorCliente.InscricaoEstadual = dr["inscricao_estadual"].ToString();
                    pedidoCliente.FornecedorCliente.Cpf = dr["cpf"].ToString();
                    pedidoCliente.FornecedorCliente.Rg = dr["rg"].ToString();
                    pedidoCliente.FornecedorCliente.RazaoSocial = dr["razao_social"].ToString();
                    pedidoCliente.FornecedorCliente.NomeFantasia = dr["nome_fantasia"].ToString();

                    pedidoCliente.CfpCnpjConsumidor = dr["cpf_cnpj_consumidor"].ToString();
                    pedidoCliente.Comanda = dr["comanda"].ToString();
                    // eh_comanda is coalesced to 0, so null and every value other than 1 give
                    // false.
                    pedidoCliente.EhComanda = int.Parse(dr["eh_comanda"].ToString()) == 1 ? true : false;
                }

                var pedidoClienteItem = new PedidoClienteItem();
                pedidoClienteItem.PedidoClienteItemId = int.Parse(dr["id_item"].ToString());
                pedidoClienteItem.PedidoId = int.Parse(dr["id_pedido"].ToString());
                pedidoClienteItem.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                pedidoClienteItem.Quantidade = decimal.Parse(dr["quantidade"].ToString());
                pedidoClienteItem.ValorProduto = decimal.Parse(dr["valor_unitario"].ToString());
                pedidoClienteItem.ValorDesconto = decimal.Parse(dr["valor_item_desconto"].ToString());
                pedidoClienteItem.ValorAcrescimo = decimal.Parse(dr["valor_item_acrescimo"].ToString());
                // ValorOutro sums the item's accessory expenses, IPI, ST and freight, each already
                // coalesced to 0; for 1.50, 0, 2.00 and 3.00 it becomes 6.50.
                pedidoClienteItem.ValorOutro = decimal.Parse(dr["vlr_item_despesa_acessoriais"].ToString()) +
                                               decimal.Parse(dr["item_ipi_imposto"].ToString()) +
                                               decimal.Parse(dr["item_st_imposto"].ToString()) +
                                               decimal.Parse(dr["vlr_item_frete"].ToString());
                pedidoClienteItem.ValorItem = decimal.Parse(dr["valor_item_total"].ToString());

                // ProdutoEmbalagem and its Embalagem are written into directly, so these lines
                // rely on PedidoClienteItem's constructor creating them.
                pedidoClienteItem.ProdutoEmbalagem.ProdutoId = int.Parse(dr["id_produto"].ToString());
                pedidoClienteItem.ProdutoEmbalagem.GrupoProdutoId = int.Parse(dr["id_grupo_produto"].ToString());

                pedidoClienteItem.ProdutoEmbalagem.CodigoBarras = dr["codigo_barras_embalagem"].ToString();
                pedidoClienteItem.ProdutoEmbalagem.ValorVenda = decimal.Parse(dr["valor_venda_embalagem"].ToString());

                pedidoClienteItem.ProdutoEmbalagem.Embalagem.EmbalagemId = int.Parse(dr["id_embalagem"].ToString());
                pedidoClienteItem.ProdutoEmbalagem.Embalagem.UnidadeMedida = dr["unidade_medida_embalagem"].ToString();
                pedidoClienteItem.ProdutoEmbalagem.Embalagem.Fator = decimal.Parse(dr["fator_embalagem"].ToString());

                // Every row, including the one that opened the order, adds exactly one item to the
                // current order.
                pedidoCliente.Itens.Add(pedidoClienteItem);
                // aux takes this row's id so the next row can tell whether it still belongs to the
                // same order.
                aux = int.Parse(dr["id_pedido"].ToString());
            }
            // The last order is never added inside the loop, so it is added here; pedidoCliente is
            // null only when the reader had no rows.
            if (pedidoCliente != null)
            {
                pedidosCliente.Add(pedidoCliente);
            }
            return pedidosCliente;
        }
        /// <summary>
        /// Releases the context of the most recent call, if any call has been made.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
            {
                _db.Dispose();
            }
        }
    }
}
