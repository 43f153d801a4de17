/*
 * Stores sale items in venda_item, with their NCM tax data in venda_item_ncm, and later updates an
 * item's discount, surcharge, other value and active flag. Incluir first takes a new id from the
 * GEN_VENDA_ITEM_ID generator and writes it into the item. It then runs both inserts in one
 * context, so the two rows share that id. The prorated and other-value updates gather one update
 * statement per item in a StringBuilder and send them through ExecutaComandoLote in a single call.
 * Each method opens its own FbAdoPDVContext and keeps it in _db until the call ends.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class VendaItemRepository : IVendaItemRepository
    {
        /// <summary>
        /// Reassigned by every method, including ObterVendaItemId, which Incluir calls before it
        /// opens its own context. This field therefore never holds a context beyond the call that
        /// created it.
        /// </summary>
        private FbAdoPDVContext _db;

        /// <summary>
        /// Insere um item de produto no caixa
        /// </summary>
        /// <param name="item"></param>
        public VendaItem Incluir(VendaItem item)
        {
            // Define um VendaItemID valido antes de concluir a venda
            item.VendaItemId = ObterVendaItemId();

            // Placeholders for text columns are wrapped in quotes and escaped, while numeric ones
            // are placed bare, so the result of Texto.TrocaVirgulaPorPonto must read as an SQL
            // number with a dot separator. The ativo column is fixed at 1. The cst_pis_cofins
            // column takes only the PIS CST. item.Venda, Produto, Produto.Origem and Imposto with
            // its Icms, Pis and Cofins are all dereferenced here, so a null among them throws
            // NullReferenceException before any SQL runs.
            var strInsertItem = string.Format("insert into venda_item " +
                                              "( venda_item_id, venda_id, ativo, produto_id, produto_codigo, codigo_barras, " +
                                              "produto_descricao, unidade_medida, cst_icms, csosn, cfop, quantidade, " +
                                              "valor_unitario, valor_outro, valor_desconto, base_icms, aliquota_icms, imposto_icms, " +
                                              "cst_pis_cofins, base_pis_cofins, aliquota_pis, aliquota_cofins, aliquota_pis_real, aliquota_cofins_real, " +
                                              "valor_imposto_pis, valor_imposto_confins, origem, embalagem_id, produto_grupo_id, referencia_produto, " +
                                              "reducao_percentual_icms, codigo_anp, cest ) " +
                                              "values ({0}, {1}, {2}, {3}, '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', " +
                                              "'{10}', {11}, {12}, {13}, {14}, {15}, {16}, {17}, {18}, {19}, {20}, {21}, {22}, " +
                                              "{23}, {24}, {25}, '{26}', {27}, {28}, '{29}', {30}, '{31}', '{32}'); ",
                                              item.VendaItemId,
                                              item.Venda.VendaId,
                                              1,
                                              item.Produto.ProdutoId,
                                              EscaparTexto(item.Produto.Codigo),
                                              EscaparTexto(item.Produto.CodigoBarras),
                                              EscaparTexto(item.Produto.Descricao),
                                              EscaparTexto(item.UnidadeMedida),
                                              EscaparTexto(item.Imposto.Icms.Cst),
                                              EscaparTexto(item.Imposto.Icms.Csosn),
                                              EscaparTexto(item.Cfop),
                                              Texto.TrocaVirgulaPorPonto(item.Quantidade),
                                              Texto.TrocaVirgulaPorPonto(item.ValorUnitario),
                                              Texto.TrocaVirgulaPorPonto(item.ValorOutro),
                                              Texto.TrocaVirgulaPorPonto(item.ValorDesconto),                                              
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Icms.ValorBaseDeCalculo),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Icms.Aliquota),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Icms.ValorImpostoDevido),
                                              item.Imposto.Pis.Cst,
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Pis.ValorBaseDeCalculo),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Pis.AliquotaPercetual),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Cofins.AliquotaPercetual),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Pis.AliquotaReal),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Cofins.AliquotaReal),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Pis.ValorImpostoDevido),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Cofins.ValorImpostoDevido),
                                              item.Produto.Origem.ProdutoOrigemId,
                                              item.Produto.EmbalagemId,
                                              item.Produto.ProdutoGrupoId,
                                              EscaparTexto(item.Produto.ReferenciaProduto),
                                              Texto.TrocaVirgulaPorPonto(item.Imposto.Icms.ReducaoPercentual),
                                              EscaparTexto(item.CodigoAnp),
                                              EscaparTexto(item.Cest));

            // The item's tax-classification row is keyed by the same VendaItemId that was just
            // generated. A null item.Ncm throws here, also before anything is written.
            var strInsertItemNcm = string.Format("insert into venda_item_ncm " +
                                                 "(venda_item_id, codigo, excecao, aliquota_nacional_federal, aliquota_importado_federal, aliquota_estadual, aliquota_municipal, versao ) " +
                                                 "values ({0},'{1}','{2}',{3},{4},{5},{6},'{7}'); ",
                                                 item.VendaItemId,
                                                 EscaparTexto(item.Ncm.Codigo),
                                                 EscaparTexto(item.Ncm.Excecao),
                                                 Texto.TrocaVirgulaPorPonto(item.Ncm.AliquotaNacionalFederal),
                                                 Texto.TrocaVirgulaPorPonto(item.Ncm.AliquotaImportadoFederal),
                                                 Texto.TrocaVirgulaPorPonto(item.Ncm.AliquotaEstadual),
                                                 Texto.TrocaVirgulaPorPonto(item.Ncm.AliquotaMunicipal),
                                                 EscaparTexto(item.Ncm.Versao));
            // Both statements go through one context in a fixed order: the item row first, then
            // its NCM row. If the first command throws, the second never runs.
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strInsertItem);
                _db.ExecutaComando(strInsertItemNcm);
            }
            // Returns the same instance it received, now carrying the generated VendaItemId, so
            // callers can use that id for the later update methods.
            return item;
        }
        /// <summary>
        /// Define um desconto para o item no caixa
        /// </summary>
        /// <param name="item"></param>
        public void DefinirDesconto(VendaItem item)
        {
            // Changes only valor_desconto for one id; an id that matches no row updates nothing
            // and raises no error.
            var strUpdateItem = string.Format("update venda_item set valor_desconto = {0} where venda_item_id = {1}; ",
                                              Texto.TrocaVirgulaPorPonto(item.ValorDesconto),
                                              item.VendaItemId);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strUpdateItem);
        }
        /// <summary>
        /// Define o desconto ratiado para os itens no caixa
        /// </summary>
        /// <param name="itens"></param>
        public void DefinirDescontoRatiado(IEnumerable<VendaItem> itens)
        {
            // One update line is built per item. For example, items 10 and 11 with prorated
            // discounts 0.50 and 1.25 give two update lines sent together. An empty sequence still
            // passes an empty builder to ExecutaComandoLote.
            var strQuery = new StringBuilder();
            foreach (var item in itens)
            {
                var strUpdateItem = string.Format("update venda_item set valor_desconto_ratiado = {0} where venda_item_id = {1}; ",
                                                 Texto.TrocaVirgulaPorPonto(item.ValorDescontoRatiado),
                                                 item.VendaItemId);
                strQuery.AppendLine(strUpdateItem);
            }
            using (_db = new FbAdoPDVContext()) _db.ExecutaComandoLote(strQuery);
        }
        /// <summary>
        /// Define um acréscimo para o item no caixa
        /// </summary>
        /// <param name="item"></param>
        public void DefinirAcrescimo(VendaItem item)
        {
            // Same pattern as DefinirDesconto, but writes valor_acrescimo.
            var strUpdateItem = string.Format("update venda_item set valor_acrescimo = {0} where venda_item_id = {1}; ",
                                              Texto.TrocaVirgulaPorPonto(item.ValorAcrescimo),
                                              item.VendaItemId);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strUpdateItem);
        }
        /// <summary>
        /// Define o acrescimo ratiado para os itens no caixa
        /// </summary>
        /// <param name="itens"></param>
        public void DefinirAcrescimoRatiado(IEnumerable<VendaItem> itens)
        {
            // Builds one update line per item for valor_acrescimo_ratiado and sends them as a
            // single batch, as DefinirDescontoRatiado does.
            var strQuery = new StringBuilder();
            foreach (var item in itens)
            {
                var strUpdateItem = string.Format("update venda_item set valor_acrescimo_ratiado = {0} where venda_item_id = {1}; ",
                                                 Texto.TrocaVirgulaPorPonto(item.ValorAcrescimoRatiado),
                                                 item.VendaItemId);
                strQuery.AppendLine(strUpdateItem);
            }
            using (_db = new FbAdoPDVContext()) _db.ExecutaComandoLote(strQuery);
        }
        /// <summary>
        /// Define Valor outro para os itens no caixa
        /// </summary>
        /// <param name="itens"></param>
        public void DefinirValorOutro(IEnumerable<VendaItem> itens)
        {
            // Rewrites valor_outro for each item in one batch. This overwrites the value that
            // Incluir stored at insert time.
            var strQuery = new StringBuilder();
            foreach (var item in itens)
            {
                var strUpdateItem = string.Format("update venda_item set valor_outro = {0} where venda_item_id = {1}; ",
                                                 Texto.TrocaVirgulaPorPonto(item.ValorOutro),
                                                 item.VendaItemId);
                strQuery.AppendLine(strUpdateItem);
            }
            using (_db = new FbAdoPDVContext()) _db.ExecutaComandoLote(strQuery);
        }
        /// <summary>
        /// Cancela o item da venda
        /// </summary>
        /// <param name="itemId"></param>
        public void Cancelar(long itemId)
        {
            // Cancelling sets ativo to 0 and keeps the row, so its values stay in the table.
            var strUpdateItem = string.Format("update venda_item set ativo = 0 where venda_item_id = {0} ", itemId);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strUpdateItem);
        }
        /// <summary>
        /// Obter proximo vendaItemID baseado na generator
        /// </summary>
        /// <returns></returns>
        private long ObterVendaItemId()
        {
            // Stays -1 if the query returns no row.
            long retorno = -1;
            // GEN_ID adds 1 to the generator and returns the new value. RDB$DATABASE has a single
            // row, so the query yields exactly one value. In Firebird, generator increments are
            // not undone by a rollback, so an id taken here stays used even if the inserts that
            // follow fail.
            var strSelect = "SELECT GEN_ID(GEN_VENDA_ITEM_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoPDVContext())
            {
                var drGenerator = _db.ExecutaComandoComRetorno(strSelect);
                if ((drGenerator.Read()))
                {
                    // The value is parsed with int.Parse and then widened to long, so a generator
                    // value above int.MaxValue throws OverflowException.
                    retorno = int.Parse(drGenerator["id"].ToString());
                }
            }
            return retorno;
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal; null stays null and
        /// is formatted as empty text.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return valor == null ? null : valor.ToString().Replace("'", "''");
        }
    }
}
