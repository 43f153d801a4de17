/*
 * Stores and loads point-of-sale sales (venda) in a Firebird database by building SQL text and
 * running it through FbAdoPDVContext, one context per method call. Writes go to venda and its side
 * tables venda_emitente, venda_destinatario, venda_cfe and venda_nfce, either as whole inserts or
 * as single-column updates keyed by venda_id. Every read runs the joined query in StrSelect plus a
 * where or order clause, and TransfomarEmLista turns the item-level rows back into Venda objects
 * with their items. Incluir must run first, because it takes the sale id from a Firebird generator
 * and writes that id into the emitter and recipient before anything else refers to the sale.
 */
using System;
using System.Collections.Generic;
using QuateTor.Domain.Enums;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;
using System.Linq;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    /// <summary>
    /// Repository behind IVendaRepository. It keeps no cached sale data between calls, so each
    /// public method is a self-contained round trip to the database.
    /// </summary>
    public class VendaRepository : IVendaRepository
    {
        /// <summary>
        /// Reassigned by each method's using block and disposed when that block ends. It therefore
        /// only refers to a live context inside the method that created it.
        /// </summary>
        private FbAdoPDVContext _db;                    
        /// <summary>
        /// Used only while loading sales, to fetch the Empresa from the empresa_id of the first row
        /// read.
        /// </summary>
        private readonly EmpresaRepository _empresaRepository;

        public VendaRepository()
        {            
            _empresaRepository = new EmpresaRepository();
        }

        /// <summary>
        /// Yields one row per sale item. Emitter and item rows are inner-joined, so a sale with no
        /// emitter row or no items is not returned at all. NCM, recipient, CF-e and NFC-e rows are
        /// left-joined, so their columns come back empty when missing. The coalesce calls turn a
        /// missing seller id or NCM rate into 0, which TransfomarEmLista relies on because it
        /// parses those columns with int.Parse or decimal.Parse.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select v.venda_id, v.data_emissao, v.hora_emissao, v.empresa_id, v.cliente_id, v.operador_id, v.operador_codigo, v.operador_nome, coalesce(v.vendedor_id, 0) as vendedor_id, v.vendedor_codigo, v.vendedor_nome, v.consumidor_cpf_cnpj, v.valor_desconto, v.valor_acrescimo, v.valor_outro, v.pdv_id, v.status, v.fluxo_caixa_fechamento_id, vd.cnpj as dest_cnpj, vd.cpf as dest_cpf, vd.nome as dest_nome, vd.logradouro as dest_logradouro, vd.numero as dest_numero, vd.complemento dest_complemento, vd.bairro as dest_bairro, vd.municipio as dest_municipio, vd.uf as dest_uf, ve.cnpj as emit_cnpj, ve.razao_social as emit_razao_social, ve.nome_fantasia as emit_nome_fantasia, ve.logradouro as emit_logradouro, ve.numero as emit_numero, ve.complemento as emit_complemento, ve.bairro as emit_bairro, ve.municipio as emit_municipio, ve.cep as emit_cep, ve.inscricao_estadual as emit_ie, ve.inscricao_municipal as emit_im, ve.regime_tributario_id as emit_reg_trib, ve.regime_issqn as emit_regime_issqn, ve.indicador_rateio_issqn as emit_ind_rateio_issqn, vi.venda_item_id, vi.ativo, vi.produto_id, vi.embalagem_id, vi.produto_grupo_id, vi.produto_codigo, vi.codigo_barras, vi.referencia_produto, vi.produto_descricao, vi.origem, vi.unidade_medida, vi.cst_icms, vi.csosn, vi.cfop, vi.quantidade, vi.valor_unitario, vi.valor_outro as valor_outro_item, vi.valor_desconto as valor_desconto_item, vi.valor_desconto_ratiado as valor_desconto_ratiado_item, vi.valor_acrescimo as valor_acrescimo_item, vi.valor_acrescimo_ratiado as valor_acrescimo_ratiado_item, vi.base_icms, vi.aliquota_icms, vi.imposto_icms, vi.reducao_percentual_icms, vi.cst_pis_cofins, vi.base_pis_cofins, vi.aliquota_pis, vi.aliquota_cofins, vi.aliquota_pis_real, vi.aliquota_cofins_real, vi.valor_imposto_pis, vi.valor_imposto_confins, vi.codigo_anp, vi.cest, vn.codigo as ncm_codigo, vn.excecao as ncm_excecao, coalesce(vn.aliquota_nacional_federal, 0) as aliquota_nacional_federal, coalesce(vn.aliquota_importado_federal, 0) as aliquota_importado_federal, coalesce(vn.aliquota_estadual, 0) as aliquota_estadual, coalesce(vn.aliquota_municipal, 0) as aliquota_municipal, vn.versao, vc.chave_cfe, vc.data_hora_cfe, ce.chave_nfce, ce.data_hora_nfce from venda v inner join venda_emitente ve on(ve.venda_id = v.venda_id) inner join venda_item vi on(vi.venda_id = v.venda_id) left join venda_item_ncm vn on (vn.venda_item_id = vi.venda_item_id)left join venda_destinatario vd on(vd.venda_id = v.venda_id) left join venda_cfe vc on (vc.venda_id = v.venda_id) left join venda_nfce ce on (ce.venda_id = v.venda_id) ";
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal. For example,
        /// d'agua becomes d''agua. A null value becomes an empty string, which is stored as ''
        /// rather than as NULL.
        /// </summary>
        private static string EscaparAspas(object valor)
        {
            return valor == null ? string.Empty : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Inserts the sale header, the emitter and, when present, the recipient. It returns the
        /// same Venda instance with VendaId filled in on the sale, the emitter and the recipient.
        /// Emitente, Destinatario, Empresa, Operador and Vendedor must be non-null. Cliente may be
        /// null and is then stored as 0.
        /// </summary>
        public Venda Incluir(Venda venda)
        {
            // ObterVendaId advances the generator on every call, so ids are never reused even if a
            // later insert fails. When the generator query returns no row, the id is -1.
            venda.VendaId = ObterVendaId();
            venda.Destinatario.VendaId = venda.VendaId;
            venda.Emitente.VendaId = venda.VendaId;

            // Emission date and time come from the local clock at insert time, not from the Venda
            // object. The date is written as dd.MM.yyyy, which Firebird accepts as a date literal.
            // The status is always written as Aberta, using its integer value, whatever the caller
            // set on the sale.
            var sql = string.Format("insert into venda " +
                "( venda_id, data_emissao, hora_emissao, empresa_id, cliente_id, " +
                "operador_id, operador_codigo, operador_nome, " +
                "vendedor_id, vendedor_codigo, vendedor_nome, " +
                "status, consumidor_cpf_cnpj, pdv_id, empresa_cnpj ) " +
                "values ({0}, '{1}', '{2}', {3}, {4}, {5}, '{6}', '{7}', {8}, '{9}', '{10}', {11}, '{12}', {13}, '{14}'); ",
                venda.VendaId, DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"),
                venda.Empresa.EmpresaId, venda.Cliente == null ? 0 : venda.Cliente.ClienteId,
                venda.Operador.OperadorId, EscaparAspas(venda.Operador.Codigo), EscaparAspas(venda.Operador.Nome),
                venda.Vendedor.OperadorId, EscaparAspas(venda.Vendedor.Codigo), EscaparAspas(venda.Vendedor.Nome),
                EnumVendaStatus.Aberta.GetHashCode(), EscaparAspas(venda.ConsumidorCpfCnpj), venda.PdvId,
                EscaparAspas(venda.Empresa.Cnpj));

            // The emitter's cnpj column is filled from Empresa.Cnpj, not from Emitente.Cnpj.
            // RegimeTributario is stored as its integer value, and RegimeIssQn as its id.
            var sqlEmitente = string.Format("insert into venda_emitente " +
                "( venda_id, razao_social, nome_fantasia, logradouro, " +
                "numero, complemento, bairro, municipio, cep, inscricao_estadual, " +
                "inscricao_municipal, regime_tributario_id, regime_issqn, indicador_rateio_issqn, cnpj ) " +
                "values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', {11}, {12}, '{13}', '{14}'); ",
                venda.Emitente.VendaId, EscaparAspas(venda.Emitente.RazaoSocial), EscaparAspas(venda.Emitente.NomeFantasia),
                EscaparAspas(venda.Emitente.Endereco.Logradouro), EscaparAspas(venda.Emitente.Endereco.Numero),
                EscaparAspas(venda.Emitente.Endereco.Complemento), EscaparAspas(venda.Emitente.Endereco.Bairro),
                EscaparAspas(venda.Emitente.Endereco.Municipio), EscaparAspas(venda.Emitente.Endereco.Cep),
                EscaparAspas(venda.Emitente.InscricaoEstadual), EscaparAspas(venda.Emitente.InscricaoMunicipal),
                venda.Emitente.RegimeTributario.GetHashCode(),
                venda.Emitente.RegimeIssQn.RegimeIssQnId, venda.Emitente.IndicadorRateio, EscaparAspas(venda.Empresa.Cnpj));

            // Built on every call, so Destinatario.Endereco must be non-null even when the
            // statement ends up not running. Uf is written as its enum name, which
            // TransfomarEmLista parses back with Enum.TryParse.
            var sqlDestinatario = string.Format("insert into venda_destinatario " +
                "( venda_id, cnpj, cpf, nome, logradouro, " +
                "numero, complemento, bairro, municipio, uf ) " +
                "values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}'); ",
                venda.Destinatario.VendaId, EscaparAspas(venda.Destinatario.Cnpj), EscaparAspas(venda.Destinatario.Cpf), EscaparAspas(venda.Destinatario.Nome),
                EscaparAspas(venda.Destinatario.Endereco.Logradouro), EscaparAspas(venda.Destinatario.Endereco.Numero), EscaparAspas(venda.Destinatario.Endereco.Complemento),
                EscaparAspas(venda.Destinatario.Endereco.Bairro), EscaparAspas(venda.Destinatario.Endereco.Municipio),
                venda.Destinatario.Endereco.Uf.ToString());

            // The header runs before the emitter and recipient inserts, so the venda row exists
            // before any side-table row that carries its id.
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
                _db.ExecutaComando(sqlEmitente);
                // A recipient row is only written when the CNPJ, CPF or name is filled. For
                // example, a sale with only an address and no identity gets no venda_destinatario
                // row. RedefinirCliente can add the row later.
                if (!string.IsNullOrEmpty(venda.Destinatario.Cnpj) || !string.IsNullOrEmpty(venda.Destinatario.Cpf) || !string.IsNullOrEmpty(venda.Destinatario.Nome))
                {
                    _db.ExecutaComando(sqlDestinatario);
                }
            }

            // Callers read the new id from the returned object.
            return venda;

        }

        /// <summary>
        /// Records the CF-e key and timestamp for an existing sale. The timestamp is written as
        /// dd.MM.yyyy HH:mm:ss. When a sale has both a CF-e and an NFC-e row, loading fills in only
        /// the CF-e.
        /// </summary>
        public void IncluirVendaCfe(VendaCfe vendaCfe)
        {
            var sql = string.Format("insert into venda_cfe " +
                "( venda_id, chave_cfe, data_hora_cfe ) " +
                "values ({0}, '{1}', '{2}'); ",
                vendaCfe.VendaId, EscaparAspas(vendaCfe.ChaveCfe), vendaCfe.DataHoraCfe.ToString("dd.MM.yyyy HH:mm:ss"));

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Same pattern as IncluirVendaCfe but for venda_nfce. Loading reads this row only when no
        /// CF-e key is present.
        /// </summary>
        public void IncluirVendaNfce(VendaNfce vendaNfce)
        {
            var sql = string.Format("insert into venda_nfce " +
                "( venda_id, chave_nfce, data_hora_nfce ) " +
                "values ({0}, '{1}', '{2}'); ",
                vendaNfce.VendaId, EscaparAspas(vendaNfce.ChaveNfce), vendaNfce.DataHoraNfce.ToString("dd.MM.yyyy HH:mm:ss"));

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Replaces the sale-level discount. The decimal goes through TrocaVirgulaPorPonto before
        /// it is put into the SQL text. An unknown vendaId updates no row and raises nothing here.
        /// </summary>
        public void DefinirDesconto(long vendaId, decimal valorDesconto)
        {
            var sql = string.Format("update venda set valor_desconto = {0} where venda_id = {1} ", valorDesconto.TrocaVirgulaPorPonto(), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Replaces the sale-level surcharge in the same way as DefinirDesconto.
        /// </summary>
        public void DefinirAcrescimo(long vendaId, decimal valorAcrescimo)
        {
            var sql = string.Format("update venda set valor_acrescimo = {0} where venda_id = {1} ", valorAcrescimo.TrocaVirgulaPorPonto(), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Replaces valor_outro in the same way as DefinirDesconto.
        /// </summary>
        public void DefinirValorOutro(long vendaId, decimal valorOutro)
        {
            var sql = string.Format("update venda set valor_outro = {0} where venda_id = {1} ", valorOutro.TrocaVirgulaPorPonto(), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Writes valor_total. StrSelect does not select this column, so a Venda loaded through
        /// this repository does not get the stored total back.
        /// </summary>
        public void DefinirValorTotal(long vendaId, decimal valorTotal)
        {
            var sql = string.Format("update venda set valor_total = {0} where venda_id = {1} ", valorTotal.TrocaVirgulaPorPonto(), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Stores the status as its integer value, which is the same form that loading parses back
        /// with Enum.TryParse.
        /// </summary>
        public void DefinirStatus(long vendaId, EnumVendaStatus status)
        {
            var sql = string.Format("update venda set status = {0} where venda_id = {1} ", status.GetHashCode(), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Cliente and Destinatario must be non-null. The client id and the recipient are saved by
        /// two separate commands on two separate contexts.
        /// </summary>
        public void RedefinirCliente(Venda venda)
        {
            var sql = string.Format("update venda set cliente_id = {0} where venda_id = {1} ", venda.Cliente.ClienteId, venda.VendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
            // RedefinirDestinatario updates the existing row, or inserts one when the sale was
            // inserted without a recipient.
            this.RedefinirDestinatario(venda.Destinatario);
        }

        private void RedefinirDestinatario(VendaDestinatario vendaDestinatario)
        {
            // The venda_id value is argument {9} but is placed first in the values list, so the
            // placeholders line up with the column list. The matching clause makes Firebird update
            // the row with that venda_id if one exists and insert it otherwise.
            var sql = string.Format("update or insert into venda_destinatario ( venda_id, cnpj, cpf, nome, logradouro, numero, complemento, bairro, municipio, uf ) values ({9}, '{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}') matching (venda_id) ",
                                            EscaparAspas(vendaDestinatario.Cnpj),
                                            EscaparAspas(vendaDestinatario.Cpf),
                                            EscaparAspas(vendaDestinatario.Nome),
                                            EscaparAspas(vendaDestinatario.Endereco.Logradouro),
                                            EscaparAspas(vendaDestinatario.Endereco.Numero),
                                            EscaparAspas(vendaDestinatario.Endereco.Complemento),
                                            EscaparAspas(vendaDestinatario.Endereco.Bairro),
                                            EscaparAspas(vendaDestinatario.Endereco.Municipio),
                                            vendaDestinatario.Endereco.Uf.ToString(),
                                            vendaDestinatario.VendaId
                                      );

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Overwrites the seller id, code and name on the header. Quotes in the code and name are
        /// doubled first.
        /// </summary>
        public void RedefinirVendedor(Venda venda)
        {
            var sql = string.Format("update venda set vendedor_id = {0}, vendedor_codigo = '{1}', vendedor_nome = '{2}' where venda_id = {3} ", venda.Vendedor.OperadorId, EscaparAspas(venda.Vendedor.Codigo), EscaparAspas(venda.Vendedor.Nome), venda.VendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Overwrites only the consumer document on the header. A null value is stored as an empty
        /// string.
        /// </summary>
        public void RedefinirConsumidorCpfCnpj(long vendaId, string consumidorCpfCnpj)
        {
            var sql = string.Format("update venda set consumidor_cpf_cnpj = '{0}' where venda_id = {1} ", EscaparAspas(consumidorCpfCnpj), vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Deletes only the header row. Whether the item and side-table rows go with it depends on
        /// the database schema.
        /// </summary>
        public void Excluir(long vendaId)
        {
            var sql = string.Format("delete from venda where venda_id = {0} ", vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Removes the recipient row, if any, for the sale.
        /// </summary>
        public void ExcluirDestinatatio(long vendaId)
        {
            var sql = string.Format("delete from venda_destinatario where venda_id = {0} ", vendaId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Attaches every sale whose fluxo_caixa_fechamento_id is still 0 to the given id. Sales
        /// already attached to another id are left as they are. Running it twice with different ids
        /// attaches only the sales that were still at 0 at the time.
        /// </summary>
        public void UnirVendasNoFechamento(long fluxoCaixaPagamentoId)
        {
            var sql = string.Format("update venda set fluxo_caixa_fechamento_id = {0} where fluxo_caixa_fechamento_id = 0 ", fluxoCaixaPagamentoId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// TransfomarEmLista builds a complete List before returning, so the reader is fully
        /// consumed before the context is disposed. Returns null when no sale matches.
        /// </summary>
        public Venda ObterPorId(long vendaId)
        {

            // The id is written as a quoted literal, and Firebird converts it for the comparison
            // with the numeric column.
            var condicao = string.Format(" where v.venda_id = '{0}'", vendaId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Ordered by sale and item, so that grouping in TransfomarEmLista sees each sale's rows
        /// together and numbers the items in id order.
        /// </summary>
        public IEnumerable<Venda> ObterPorFechamentoId(long fechamentoId)
        {
            var condicao = string.Format(" where v.fluxo_caixa_fechamento_id = '{0}' order by v.venda_id, vi.venda_item_id", fechamentoId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }

        /// <summary>
        /// Loads every sale with its items. The whole result is held in memory as one list.
        /// </summary>
        public IEnumerable<Venda> ObterTodos()
        {

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + " order by v.venda_id, vi.venda_item_id"));
            }
        }

        /// <summary>
        /// Both bounds are inclusive and compared only on the date column, so each end day is
        /// included in full. The hour column plays no part in the filter.
        /// </summary>
        public IEnumerable<Venda> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {

            // Only the date part of each argument is used, formatted as dd.MM.yyyy, so any time of
            // day on dataInicial or dataFinal is ignored.
            var condicao = string.Format(" where v.data_emissao >= '{0}' and v.data_emissao <= '{1}' order by v.venda_id, vi.venda_item_id ", dataInicial.ToString("dd.MM.yyyy"), dataFinal.ToString("dd.MM.yyyy"));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }

        /// <summary>
        /// Returns null when no sale has the given status.
        /// </summary>
        public Venda ObterVendaPorStatus(EnumVendaStatus status)
        {
            var condicao = string.Format(" where v.status = {0} order by v.venda_id, vi.venda_item_id ", status.GetHashCode());
            using (_db = new FbAdoPDVContext())
            {
                // LastOrDefault returns the last sale grouped from the reader. Rows are ordered by
                // venda_id, so that is the sale with the highest id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao)).LastOrDefault();
            }
        }

        /// <summary>
        /// Turns the joined rows into sales by watching venda_id change between rows. It fills each
        /// sale's header fields from its first row and adds one VendaItem per row. The result is an
        /// ordinary List, so it does not depend on the reader after return.
        /// </summary>
        private IEnumerable<Venda> TransfomarEmLista(FbDataReader dr)
        {
            var vendas = new List<Venda>();
            Venda venda = null;
            VendaItem item = null;
            // A new instance per call. Each new sale looks up its ISSQN regime through it, one
            // query per sale.
            RegimeIssQnRepository regimeIssQnRepo = new RegimeIssQnRepository();
            // Zero means no sale has been started yet. This works because generator ids used by
            // Incluir start above zero.
            long idVendaAtual = 0;
            EnumVendaStatus status;
            EnumRegimeTributario regimeTributario;
            EnumIndicadorRateio indicadorRateio;
            EnumEstadoSiglaUf uf;
            // Running count of items inside the current sale, used for SequenciaItem.
            int itemSequencia = 0;
            // Loaded once from the first sale's empresa_id and then shared by every sale in the
            // result, even when later rows carry a different empresa_id.
            Empresa empresa = null;

            while (dr.Read())
            {
                // Rows arrive one per sale item, and a new sale starts whenever venda_id changes,
                // so grouping relies on all rows of a sale being adjacent. StrSelect has no order
                // by clause, so callers loading several sales append one on venda_id.
                if (idVendaAtual != long.Parse(dr["venda_id"].ToString()))
                {
                    // On the first row no sale is open yet, so nothing is added. Each later change
                    // of id saves the sale that just ended.
                    if (idVendaAtual > 0)
                    {
                        vendas.Add(venda);
                    }

                    venda = new Venda();
                    itemSequencia = 0;

                    venda.VendaId = long.Parse(dr["venda_id"].ToString());
                    // The date and time are stored in separate columns and joined here. The date
                    // is normalised to yyyy-MM-dd before the time is appended, so parsing does not
                    // depend on the culture. For example, a date row and "14:30:05" become one
                    // DateTime for that day at 14:30:05.
                    venda.DataEmissao = DateTime.Parse(DateTime.Parse(dr["data_emissao"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_emissao"].ToString());
                    venda.Cliente.ClienteId = long.Parse(dr["cliente_id"].ToString());
                    // Enum.TryParse turns a numeric string into the enum value with that number,
                    // even if no member has it. Text that does not parse leaves the default value
                    // of 0. The same holds for the tax regime, the apportionment indicator and the
                    // state code.
                    Enum.TryParse(dr["status"].ToString(), out status);
                    venda.Status = status;
                    venda.DefinirValorDesconto(decimal.Parse(dr["valor_desconto"].ToString()));
                    venda.DefinirValorAcrescimo(decimal.Parse(dr["valor_acrescimo"].ToString()));
                    venda.DefinirValorOutro(decimal.Parse(dr["valor_outro"].ToString()));
                    venda.ConsumidorCpfCnpj = dr["consumidor_cpf_cnpj"].ToString().RemoveMascaras();
                    // int.Parse throws on an empty column, so pdv_id and fluxo_caixa_fechamento_id
                    // must be non-null for every sale loaded.
                    venda.PdvId = int.Parse(dr["pdv_id"].ToString());
                    venda.FluxoCaixaFechamentoId = int.Parse(dr["fluxo_caixa_fechamento_id"].ToString());
                    venda.Operador.OperadorId = int.Parse(dr["operador_id"].ToString());
                    venda.Operador.Codigo = dr["operador_codigo"].ToString();
                    venda.Operador.Nome = dr["operador_nome"].ToString();
                    venda.Vendedor.OperadorId = int.Parse(dr["vendedor_id"].ToString());
                    venda.Vendedor.Codigo = dr["vendedor_codigo"].ToString();
                    venda.Vendedor.Nome = dr["vendedor_nome"].ToString();
                    // The lookup runs only once per call, so the first row decides the company for
                    // the whole list.
                    if (empresa == null)
                    {
                        empresa = _empresaRepository.ObterPorId(int.Parse(dr["empresa_id"].ToString()));
                    }                    
                    venda.Empresa = empresa;                    
                    venda.Emitente.VendaId = venda.VendaId;
                    venda.Emitente.RazaoSocial = dr["emit_razao_social"].ToString();
                    venda.Emitente.NomeFantasia = dr["emit_nome_fantasia"].ToString();
                    venda.Emitente.Cnpj = dr["emit_cnpj"].ToString().RemoveMascaras();
                    venda.Emitente.InscricaoEstadual = dr["emit_ie"].ToString().RemoveMascaras();
                    venda.Emitente.InscricaoMunicipal = dr["emit_im"].ToString().RemoveMascaras();
                    Enum.TryParse(dr["emit_reg_trib"].ToString(), out regimeTributario);
                    venda.Emitente.RegimeTributario = regimeTributario;
                    // One repository query per sale. The emit_regime_issqn column must hold a
                    // number.
                    venda.Emitente.RegimeIssQn = regimeIssQnRepo.ObterPorId(int.Parse(dr["emit_regime_issqn"].ToString()));
                    Enum.TryParse(dr["emit_ind_rateio_issqn"].ToString(), out indicadorRateio);
                    venda.Emitente.IndicadorRateio = indicadorRateio;
                    venda.Emitente.Endereco.Logradouro = dr["emit_logradouro"].ToString();
                    venda.Emitente.Endereco.Numero = dr["emit_numero"].ToString();
                    venda.Emitente.Endereco.Complemento = dr["emit_complemento"].ToString();
                    venda.Emitente.Endereco.Bairro = dr["emit_bairro"].ToString();
                    venda.Emitente.Endereco.Municipio = dr["emit_municipio"].ToString();
                    venda.Emitente.Endereco.Cep = dr["emit_cep"].ToString();
                    venda.Destinatario.VendaId = venda.VendaId;
                    // These come from a left join. When the sale has no recipient row, every
                    // recipient field is an empty string and Uf is left at its default value.
                    venda.Destinatario.Cnpj = dr["dest_cnpj"].ToString();
                    venda.Destinatario.Cpf = dr["dest_cpf"].ToString();
                    venda.Destinatario.Nome = dr["dest_nome"].ToString();
                    venda.Destinatario.Endereco.Logradouro = dr["dest_logradouro"].ToString();
                    venda.Destinatario.Endereco.Numero = dr["dest_numero"].ToString();
                    venda.Destinatario.Endereco.Complemento = dr["dest_complemento"].ToString();
                    venda.Destinatario.Endereco.Bairro = dr["dest_bairro"].ToString();
                    venda.Destinatario.Endereco.Municipio = dr["dest_municipio"].ToString();
                    Enum.TryParse(dr["dest_uf"].ToString(), out uf);
                    venda.Destinatario.Endereco.Uf = uf;

                    // The CF-e takes precedence. When a CF-e key exists, the NFC-e columns are not
                    // read even if they are filled. An empty key on both leaves VendaCfe and
                    // VendaNfce untouched.
                    if (!string.IsNullOrEmpty(dr["chave_cfe"].ToString()))
                    {
                        venda.VendaCfe.VendaId = long.Parse(dr["venda_id"].ToString());
                        venda.VendaCfe.DataHoraCfe = DateTime.Parse(dr["data_hora_cfe"].ToString());
                        venda.VendaCfe.ChaveCfe = dr["chave_cfe"].ToString();
                    }
                    else if (!string.IsNullOrEmpty(dr["chave_nfce"].ToString()))
                    {
                        venda.VendaNfce.VendaId = long.Parse(dr["venda_id"].ToString());
                        venda.VendaNfce.DataHoraNfce = DateTime.Parse(dr["data_hora_nfce"].ToString());
                        venda.VendaNfce.ChaveNfce = dr["chave_nfce"].ToString();
                    }
                }

                // Runs for every row, including the first row of each sale, because each row is
                // exactly one item.
                item = new VendaItem();

                item.VendaItemId = long.Parse(dr["venda_item_id"].ToString());
                item.Venda = venda;
                // itemSequencia is reset when a new sale starts, so item numbers start at one for
                // each sale. For example, with two sales of 3 and 2 items, the second sale's items
                // get 1 and 2.
                item.SequenciaItem = ++itemSequencia;
                // These parse calls throw on empty or non-numeric column text. Item rows therefore
                // need produto_grupo_id, produto_id and embalagem_id filled.
                item.Produto.ProdutoGrupoId = int.Parse(dr["produto_grupo_id"].ToString());
                item.Produto.ProdutoId = long.Parse(dr["produto_id"].ToString());
                item.Produto.EmbalagemId = int.Parse(dr["embalagem_id"].ToString());
                item.Produto.Codigo = dr["produto_codigo"].ToString();
                item.Produto.CodigoBarras = dr["codigo_barras"].ToString();
                item.Produto.ReferenciaProduto = dr["referencia_produto"].ToString();
                item.Produto.Descricao = dr["produto_descricao"].ToString();
                item.UnidadeMedida = dr["unidade_medida"].ToString();
                item.Imposto.Icms.Cst = dr["cst_icms"].ToString();
                item.Imposto.Icms.Csosn = dr["csosn"].ToString();
                // The ICMS reduction is not coalesced in StrSelect, so a null in the database
                // makes decimal.Parse throw here.
                item.Imposto.Icms.ReducaoPercentual = decimal.Parse(dr["reducao_percentual_icms"].ToString());
                item.Cfop = int.Parse(dr["cfop"].ToString());
                item.Quantidade = decimal.Parse(dr["quantidade"].ToString());
                item.ValorUnitario = decimal.Parse(dr["valor_unitario"].ToString());
                item.ValorOutro = decimal.Parse(dr["valor_outro_item"].ToString());
                item.ValorDesconto = decimal.Parse(dr["valor_desconto_item"].ToString());
                item.ValorDescontoRatiado = decimal.Parse(dr["valor_desconto_ratiado_item"].ToString());
                item.ValorAcrescimo = decimal.Parse(dr["valor_acrescimo_item"].ToString());
                item.ValorAcrescimoRatiado = decimal.Parse(dr["valor_acrescimo_ratiado_item"].ToString());
                item.CodigoAnp = dr["codigo_anp"].ToString();
                item.Cest = dr["cest"].ToString();
                // When the item has no NCM row, the code, exception and version are empty strings.
                // The four rates come back as 0 through the coalesce calls in StrSelect.
                item.DefinirNcm(new VendaItemNcm
                {
                    Codigo = dr["ncm_codigo"].ToString(),
                    Excecao = dr["ncm_excecao"].ToString(),
                    AliquotaNacionalFederal = decimal.Parse(dr["aliquota_nacional_federal"].ToString()),
                    AliquotaImportadoFederal = decimal.Parse(dr["aliquota_importado_federal"].ToString()),
                    AliquotaEstadual = decimal.Parse(dr["aliquota_estadual"].ToString()),
                    AliquotaMunicipal = decimal.Parse(dr["aliquota_municipal"].ToString()),
                    Versao = dr["versao"].ToString()
                });
                item.Imposto.Icms.ValorBaseDeCalculo = decimal.Parse(dr["base_icms"].ToString());
                item.Imposto.Icms.Aliquota = decimal.Parse(dr["aliquota_icms"].ToString());
                item.Imposto.Icms.ValorImpostoDevido = decimal.Parse(dr["imposto_icms"].ToString());
                item.Imposto.Icms.Origem = dr["origem"].ToString();
                // PIS and COFINS share one stored CST column. PadLeft gives it two digits, so 1
                // becomes 01, while a value that already has two or more characters is kept as it
                // is.
                item.Imposto.Cofins.Cst = dr["cst_pis_cofins"].ToString().PadLeft(2, '0');
                item.Imposto.Cofins.ValorBaseDeCalculo = decimal.Parse(dr["base_pis_cofins"].ToString());
                item.Imposto.Cofins.AliquotaPercetual = decimal.Parse(dr["aliquota_cofins"].ToString());
                item.Imposto.Cofins.AliquotaReal = decimal.Parse(dr["aliquota_cofins_real"].ToString());
                item.Imposto.Cofins.ValorImpostoDevido = decimal.Parse(dr["valor_imposto_confins"].ToString());
                item.Imposto.Pis.Cst = dr["cst_pis_cofins"].ToString().PadLeft(2, '0');
                item.Imposto.Pis.ValorBaseDeCalculo = decimal.Parse(dr["base_pis_cofins"].ToString());
                item.Imposto.Pis.AliquotaPercetual = decimal.Parse(dr["aliquota_pis"].ToString());
                item.Imposto.Pis.AliquotaReal = decimal.Parse(dr["aliquota_pis_real"].ToString());
                item.Imposto.Pis.ValorImpostoDevido = decimal.Parse(dr["valor_imposto_pis"].ToString());
                // Only the exact text 1 counts as active. Anything else, including an empty value,
                // gives false.
                item.Ativo = (dr["ativo"].ToString().Equals("1")) ? true : false;
                venda.Itens.Add(item);

                // Updated after the item is added, so the next row's comparison knows which sale
                // is open.
                idVendaAtual = long.Parse(dr["venda_id"].ToString());
            }

            // Saves the last sale, because the loop only saves a sale when the id changes. An
            // empty reader leaves venda null and returns an empty list.
            if (venda != null)
            {
                vendas.Add(venda);
            }

            return vendas;

        }

        /// <summary>
        /// Advances the GEN_VENDA_ID generator by one and returns its new value. Every call
        /// consumes a value, whether or not the caller goes on to use it.
        /// </summary>
        private long ObterVendaId()
        {
            // RDB$DATABASE has a single row, so the query yields exactly one value.
            string strSelect = "SELECT GEN_ID(GEN_VENDA_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSelect);
                // Reads at most one row. The context is disposed when the using block ends,
                // including on the early return.
                if (dr.Read())
                {
                    return long.Parse(dr["id"].ToString());
                }
            }

            // Reached only when the query returns no row. Incluir then stores the sale with this
            // value as its id.
            return -1;
        }

    }
}
