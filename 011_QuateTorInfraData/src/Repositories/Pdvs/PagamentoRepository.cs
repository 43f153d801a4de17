/*
 * Stores and reads sale payments in the Firebird pagamento table, plus the
 * pagamento_cartao_cliente rows that card payments point to, using SQL text built from entity
 * values. An insert first draws a new id from a Firebird generator in one call, then runs the
 * insert in another, each on its own FbAdoPDVContext opened and disposed in a using block. Every
 * read appends a where clause to StrSelect and hands the reader to TransfomarEmLista, which
 * rebuilds each Pagamento with its cheque, client card, bank account and credenciadora before the
 * context is disposed. A fluxo_caixa_fechamento_id of 0 marks payments not yet joined to a
 * closing.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa.Pagamentos;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class PagamentoRepository : IPagamentoRepository
    {
        #region Variáveis

        /// <summary>
        /// Each method's using block replaces this field; it holds no state that a later call
        /// depends on.
        /// </summary>
        private FbAdoPDVContext _db;

        #endregion Variáveis

        #region Select

        /// <summary>
        /// Cheque, card payment, client card, bank account and credenciadora are left joined, so a
        /// payment without them still appears. Coalesce turns their missing ids, numbers, values
        /// and flags into 0 so TransfomarEmLista can parse them. Missing text columns arrive as
        /// NULL and read as empty strings. The inner join on forma_pagamento drops any payment
        /// whose forma_pagamento_id has no match.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return
                    "select p.pagamento_id, p.data, p.hora, p.valor_informado, p.valor_pago, p.valor_troco, p.venda_id, p.operador_id, p.status, " +
                    "p.fluxo_caixa_fechamento_id, p.data_vencimento, " +
                    "fp.forma_pagamento_id, fp.descricao as forma_pagamento_descricao, " +
                    "coalesce(c.cheque_id, 0) as cheque_id, coalesce(c.empresa_id, 0) as cheque_empresa_id, c.banco_codigo as cheque_banco_codigo, c.agencia_codigo as cheque_agencia_codigo, c.agencia_digito as cheque_agencia_digito, c.conta_codigo as cheque_conta_codigo, " +
                    "c.conta_digito as cheque_conta_digito, coalesce(c.numero, 0) as cheque_numero, coalesce(c.valor, 0) as cheque_valor, c.data as data_cheque, c.data_predatado as cheque_data_predatado, " +
                    "c.titular_nome as cheque_titular_nome, c.titular_telefone as cheque_titular_telefone, coalesce(c.ativo, 0) as cheque_ativo, " +
                    "coalesce(pc.pagamento_cartao_cliente_id, 0) as pagamento_cartao_cliente_id, coalesce(pc.valor, 0) as pagamento_cartao_cliente_valor, coalesce(pc.quantidade_parcelas,0) as quantidade_parcelas, coalesce(pc.ativo, 0) as pagamento_cartao_cliente_ativo, " +
                    "coalesce(ce.cartao_cliente_id, 0) as cartao_cliente_id, ce.descricao as ce_descricao, ce.tipo_recebimento as ce_tipo_recebimento, ce.tipo_cartao as ce_tipo_cartao, coalesce(ce.ativo, 0) as ce_ativo, " +
                    "coalesce(bc.banco_conta_id, 0) as bc_banco_conta_id, bc.banco_codigo as bc_banco_codigo, bc.agencia_codigo as bc_agencia_codigo, bc.agencia_digito as bc_agencia_digito, bc.conta_codigo as bc_conta_codigo, bc.conta_digito as bc_conta_digito, " +
                    "coalesce(bc.empresa_id, 0) as bc_empresa_id, coalesce(bc.ativo, 0)  as bc_ativo, " +
                    "coalesce(cc.credenciadora_cartao_id, 0) as credenciadora_cartao_id, cc.razao_social, cc.cnpj, cc.referencia from pagamento p " +
                    "inner join forma_pagamento fp on (fp.forma_pagamento_id = p.forma_pagamento_id) " +
                    "left join cheque c on (c.cheque_id = p.cheque_id) " +
                    "left join pagamento_cartao_cliente pc on (pc.pagamento_cartao_cliente_id = p.pagamento_cartao_cliente_id) " +
                    "left join cartao_cliente ce on (ce.cartao_cliente_id = pc.cartao_cliente_id) " +
                    "left join banco_conta bc on (bc.banco_conta_id = ce.banco_conta_id) " +
                    "left join credenciadora_cartao cc on (cc.credenciadora_cartao_id = p.credenciadora_cartao_id) ";
            }
        }

        #endregion Select

        #region Incluir

        public Pagamento Incluir(Pagamento pagamento)
        {
            // The id comes from GEN_PAGAMENTO_ID before the insert and is stored on the entity
            // that is returned. If the generator query gives no row, the id is -1.
            pagamento.PagamentoId = ObterPagamentoId();

            // Values are interpolated into the SQL text. The date is quoted as dd.MM.yyyy, and the
            // time goes in its own column as HH:mm:ss. The credenciadora id is quoted text with
            // single quotes doubled, and a null id becomes an empty quoted string. A missing
            // DataVencimento writes SQL null; otherwise its text is parsed back into a DateTime
            // and written as a quoted date. Status goes through GetHashCode, which for an
            // int-based enum is its numeric value, and TransfomarEmLista reads it back with
            // Enum.TryParse.
            string strSql =
                            "insert into pagamento (pagamento_id, data, hora, operador_id, venda_id, valor_pago, valor_informado, valor_troco, forma_pagamento_id, credenciadora_cartao_id, cheque_id, pagamento_cartao_cliente_id, data_vencimento, status ) " +
                            $"values ({pagamento.PagamentoId}, " +
                            $"'{pagamento.DataHora.Date.ToString("dd.MM.yyyy")}', " +
                            $"'{pagamento.DataHora.ToString("HH:mm:ss")}', " +
                            $"{pagamento.Operador.OperadorId}, " +
                            $"{pagamento.Venda.VendaId}, " +
                            $"{pagamento.ValorPago.TrocaVirgulaPorPonto()}, " +
                            $"{pagamento.ValorInformado.TrocaVirgulaPorPonto()}, " +
                            $"{pagamento.ValorTroco.TrocaVirgulaPorPonto()}, " +
                            $"{pagamento.FormaPagamento.FormaPagamentoId}, " +
                            $"'{pagamento.CredenciadoraCartao.CredenciadoraCartaoId?.Replace("'", "''")}', " +
                            $"{pagamento.Cheque.ChequeId}, " +
                            $"{pagamento.PagamentoCartaoCliente.PagamentoCartaoClienteId}, " +
                            $"{(pagamento.DataVencimento.HasValue ? $"'{DateTime.Parse(pagamento.DataVencimento.ToString()).ToString("dd.MM.yyyy")}'" : "null")}, " +
                            $"{pagamento.Status.GetHashCode()}); ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }

            return pagamento;
        }

        public PagamentoCartaoCliente IncluirPagamentoCartaoCliente(PagamentoCartaoCliente pgCartaoCliente)
        {
            // The id is drawn from GEN_PAGAMENTO_CARTAO_CLIENTE_ID first, so the returned object
            // carries the id that Incluir later writes into pagamento_cartao_cliente_id.
            pgCartaoCliente.PagamentoCartaoClienteId = ObterPagamentoCartaoClienteId();

            // Ativo is stored as 1 or 0, and TransfomarEmLista treats anything except "0" as true.
            var strSql =
                            "insert into pagamento_cartao_cliente (pagamento_cartao_cliente_id, cartao_cliente_id, valor, quantidade_parcelas, ativo ) " +
                            $"values ({pgCartaoCliente.PagamentoCartaoClienteId}, " +
                            $"{pgCartaoCliente.CartaoCliente.CartaoClienteId}, " +
                            $"{pgCartaoCliente.Valor.TrocaVirgulaPorPonto()}, " +
                            $"{pgCartaoCliente.QuantidadeParcelas}, " +
                            $"{(pgCartaoCliente.Ativo ? 1 : 0)}); ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }

            return pgCartaoCliente;
        }

        #endregion Incluir

        #region Alterar

        public void AlterarStatusPagamentoPorVendaId(long vendaId, EnumPagamentoStatus status)
        {
            // Changes every payment of the sale at once; a sale with no payments changes no rows.
            var strSql = $"update pagamento set status = {status.GetHashCode()} where venda_id = {vendaId} ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void DesativarPagamentoCartaoCliente(long pagamentosCartaoClienteId)
        {
            // Keeps the row and only sets ativo to 0, while ExcluirPagamentoCartaoCliente deletes
            // the row.
            var strSql = $"update pagamento_cartao_cliente set ativo = 0 where pagamento_cartao_cliente_id = {pagamentosCartaoClienteId} ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void UnirPagamentoNoFechamento(long fluxoCaixaPagamentoId)
        {
            // Assigns the given id to every payment still at 0, with no filter on sale or
            // operator. All payments returned by ObterPagamentoNaoUtilizadoNoFechamento therefore
            // move to this one closing.
            var strSql = $"update pagamento set fluxo_caixa_fechamento_id = {fluxoCaixaPagamentoId} where fluxo_caixa_fechamento_id = 0 ";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        #endregion Alterar

        #region Excluir

        public void Excluir(IEnumerable<Pagamento> pagamentos)
        {
            // Each payment is deleted by its own statement on a new context; an empty sequence
            // runs nothing.
            foreach (var pgm in pagamentos)
            {
                using (_db = new FbAdoPDVContext())
                {
                    _db.ExecutaComando($"delete from pagamento where pagamento_id = {pgm.PagamentoId} ");
                }
            }
        }

        public void ExcluirPagamentoCartaoCliente(long pagamentosCartaoClienteId)
        {
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando($"delete from pagamento_cartao_cliente where pagamento_cartao_cliente_id = {pagamentosCartaoClienteId} ");
            }
        }

        #endregion Excluir

        #region Obter

        public Pagamento ObterPorId(long pagamentoId)
        {
            using (_db = new FbAdoPDVContext())
            {
                // FirstOrDefault returns null when no payment has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno($"{StrSelect} where p.pagamento_id = {pagamentoId}")).FirstOrDefault();
            }
        }

        public IEnumerable<Pagamento> ObterPorFechamentoId(long fechamentoId)
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno($"{StrSelect} where p.fluxo_caixa_fechamento_id = {fechamentoId}"));
            }
        }

        public IEnumerable<Pagamento> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        public IEnumerable<Pagamento> ObterPorVenda(long vendaId)
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno($"{StrSelect} where p.venda_id = {vendaId}"));
            }
        }

        public IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamento()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno($"{StrSelect} where p.fluxo_caixa_fechamento_id = 0 "));
            }
        }

        public IEnumerable<Pagamento> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            using (_db = new FbAdoPDVContext())
            {
                // Both ends are inclusive, and only the data column is compared, so the payment's
                // hour plays no part.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno($"{StrSelect} where p.data >= '{dataInicial.ToString("dd.MM.yyy")}' and p.data <= '{dataFinal.ToString("dd.MM.yyy")}' "));
            }
        }

        #endregion Obter

        #region Tranformar em Lista

        /// <summary>
        /// Reads every row into a List before returning, so callers can enumerate it after the
        /// calling method's context is disposed. Nested objects such as Cheque, Operador and
        /// CredenciadoraCartao are filled through item's properties and not created here, so a new
        /// Pagamento must already supply them. For a payment with no cheque, the coalesced columns
        /// give ChequeId 0, Numero 0 and Valor 0.
        /// </summary>
        private IEnumerable<Pagamento> TransfomarEmLista(FbDataReader dr)
        {
            var items = new List<Pagamento>();
            Pagamento item = null;

            while (dr.Read())
            {
                item = new Pagamento();
                item.PagamentoId = long.Parse(dr["pagamento_id"].ToString());
                // DataHora is built from the data column alone.
                item.DataHora = DateTime.Parse(dr["data"].ToString());
                item.FluxoCaixaFechamentoId = long.Parse(dr["fluxo_caixa_fechamento_id"].ToString());
                item.ValorPago = decimal.Parse(dr["valor_pago"].ToString());
                item.ValorInformado = decimal.Parse(dr["valor_informado"].ToString());
                item.ValorTroco = decimal.Parse(dr["valor_troco"].ToString());
                var pagamentoStatusId = EnumPagamentoStatus.Ativo;
                // Enum.TryParse writes the out variable even when it fails, leaving the enum's
                // default value and not the Ativo assigned above. It also accepts numeric text
                // such as 7 even when no member has that value.
                Enum.TryParse(dr["status"].ToString(), out pagamentoStatusId);

                // data_vencimento is optional and stays unset when NULL; the cheque dates below
                // follow the same rule.
                if (dr["data_vencimento"] != DBNull.Value)
                {
                    item.DataVencimento = DateTime.Parse(dr["data_vencimento"].ToString());
                }

                item.Status = pagamentoStatusId;
                item.Operador.OperadorId = int.Parse(dr["operador_id"].ToString());
                item.Venda.VendaId = long.Parse(dr["venda_id"].ToString());
                item.FormaPagamento.FormaPagamentoId = int.Parse(dr["forma_pagamento_id"].ToString());
                item.FormaPagamento.Descricao = dr["forma_pagamento_descricao"].ToString();

                #region Cheque

                item.Cheque.ChequeId = long.Parse(dr["cheque_id"].ToString());
                item.Cheque.EmpresaId = int.Parse(dr["cheque_empresa_id"].ToString());
                item.Cheque.Conta.BancoCodigo = dr["cheque_banco_codigo"].ToString();
                item.Cheque.Conta.AgenciaCodigo = dr["cheque_agencia_codigo"].ToString();
                item.Cheque.Conta.AgenciaDigito = dr["cheque_agencia_digito"].ToString();
                item.Cheque.Conta.ContaCodigo = dr["cheque_conta_codigo"].ToString();
                item.Cheque.Conta.ContaDigito = dr["cheque_conta_digito"].ToString();
                item.Cheque.Numero = long.Parse(dr["cheque_numero"].ToString());
                item.Cheque.Valor = decimal.Parse(dr["cheque_valor"].ToString());
                item.Cheque.Titular.Nome = dr["cheque_titular_nome"].ToString();
                item.Cheque.Titular.Telefone = dr["cheque_titular_telefone"].ToString();
                // Any text other than "0" means active. The coalesce in StrSelect keeps NULL out,
                // so a payment without a cheque reads as inactive.
                item.Cheque.Ativo = dr["cheque_ativo"].ToString().Equals("0") ? false : true;

                if (dr["data_cheque"] != DBNull.Value)
                {
                    item.Cheque.Data = DateTime.Parse(dr["data_cheque"].ToString());
                }

                if (dr["cheque_data_predatado"] != DBNull.Value)
                {
                    item.Cheque.DataPredatado = DateTime.Parse(dr["cheque_data_predatado"].ToString());
                }

                #endregion Cheque

                #region PagamentoCartaoCliente

                item.PagamentoCartaoCliente.PagamentoCartaoClienteId = long.Parse(dr["pagamento_cartao_cliente_id"].ToString());
                item.PagamentoCartaoCliente.QuantidadeParcelas = int.Parse(dr["quantidade_parcelas"].ToString());
                // Valor comes from the payment's valor_pago, not from the
                // pagamento_cartao_cliente_valor column that the query also selects.
                item.PagamentoCartaoCliente.Valor = decimal.Parse(dr["valor_pago"].ToString());
                item.PagamentoCartaoCliente.Ativo = dr["pagamento_cartao_cliente_ativo"].ToString().Equals("0") ? false : true;
                item.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId = int.Parse(dr["cartao_cliente_id"].ToString());
                item.PagamentoCartaoCliente.CartaoCliente.Descricao = dr["ce_descricao"].ToString();
                var pagCliTipoRecebimento = EnumCartaoClienteTipoRecebimento.Credito;
                // Without a client card these columns are NULL and read as empty text, so TryParse
                // fails. Each enum then ends at its default value, whatever was assigned just
                // above.
                Enum.TryParse(dr["ce_tipo_recebimento"].ToString(), out pagCliTipoRecebimento);
                var pagCliTipoCartao = EnumCartaoClienteTipoCartao.Maquineta;
                Enum.TryParse(dr["ce_tipo_cartao"].ToString(), out pagCliTipoCartao);
                item.PagamentoCartaoCliente.CartaoCliente.TipoRecebimento = pagCliTipoRecebimento;
                item.PagamentoCartaoCliente.CartaoCliente.TipoCartao = pagCliTipoCartao;
                item.PagamentoCartaoCliente.CartaoCliente.Ativo = dr["ce_ativo"].ToString().Equals("0") ? false : true;
                item.PagamentoCartaoCliente.CartaoCliente.Conta.BancoContaId = int.Parse(dr["bc_banco_conta_id"].ToString());
                item.PagamentoCartaoCliente.CartaoCliente.Conta.EmpresaId = int.Parse(dr["bc_empresa_id"].ToString());
                item.PagamentoCartaoCliente.CartaoCliente.Conta.BancoCodigo = dr["bc_banco_codigo"].ToString();
                item.PagamentoCartaoCliente.CartaoCliente.Conta.AgenciaCodigo = dr["bc_agencia_codigo"].ToString();
                item.PagamentoCartaoCliente.CartaoCliente.Conta.AgenciaDigito = dr["bc_agencia_digito"].ToString();
                item.PagamentoCartaoCliente.CartaoCliente.Conta.ContaCodigo = dr["bc_conta_codigo"].ToString();
                item.PagamentoCartaoCliente.CartaoCliente.Conta.ContaDigito = dr["bc_conta_digito"].ToString();
                item.PagamentoCartaoCliente.CartaoCliente.Conta.Ativo = dr["bc_ativo"].ToString().Equals("0") ? false : true;

                #endregion PagamentoCartaoCliente

                #region CredenciadoraCartao

                // The credenciadora id is handled as text; with no credenciadora joined, coalesce
                // makes it "0".
                item.CredenciadoraCartao.CredenciadoraCartaoId = dr["credenciadora_cartao_id"].ToString();
                item.CredenciadoraCartao.RazaoSocial = dr["razao_social"].ToString();
                item.CredenciadoraCartao.Cnpj = dr["cnpj"].ToString();
                item.CredenciadoraCartao.Referencia = dr["referencia"].ToString();

                #endregion CredenciadoraCartao

                items.Add(item);
            }

            return items;
        }

        #endregion Tranformar em Lista

        #region Outros Métodos

        private long ObterPagamentoId()
        {
            // GEN_ID advances the generator by one and returns the new value, so every call
            // consumes an id even if the insert that follows never succeeds.
            const string strSql = "SELECT GEN_ID(GEN_PAGAMENTO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                {
                    // The value is parsed as int and then widened to long, so a generator value
                    // above Int32.MaxValue throws OverflowException.
                    return int.Parse(dr["id"].ToString());
                }

                // -1 is returned only when the query gives no row.
                return -1;
            }
        }

        /// <summary>
        /// Works like ObterPagamentoId against its own generator: each call consumes one id, the
        /// value is parsed as int, and -1 is returned when no row comes back.
        /// </summary>
        private long ObterPagamentoCartaoClienteId()
        {
            const string strSql = "SELECT GEN_ID(GEN_PAGAMENTO_CARTAO_CLIENTE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                return -1;
            }
        }

        #endregion Outros Métodos
    }
}
