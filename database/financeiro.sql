/* ERP (Financeiro) database: the tables, generators and procedure that the ERP repositories
   (005) and the PDV's FbAdoFinanceiroContext (011) use. */

create generator gen_banco_contas_movimento_id;
create generator gen_fnc_contas_pagar_id;
create generator gen_fnc_chqs_rec_hist_id;
create generator gen_fnc_cheques_recebidos_id;
create generator gen_fnc_contas_receber_id;
create generator gen_livro_caixa_id;
create generator gen_for_cli_id;
create generator gen_produto_ficha_estoque_id;
create generator gen_nf_saida_id;

create table empresa (
  id integer not null primary key, codigo integer, cnpj varchar(20), cei varchar(20), inscricao_estadual varchar(20),
  razao_social varchar(100), nome_fantasia varchar(100), atividade_emp integer, data_registro date,
  data_inicio_atividades date, data_encer_atividade date, inativa integer default 0, usa_balanca integer default 0,
  usa_sat_nfce integer default 0, industria_equiparada integer default 0, bloquear_venda integer default 0,
  tipo_endereco varchar(20), endereco varchar(100), numero varchar(20), complemento varchar(60), cep varchar(10),
  bairro varchar(60), cidade varchar(60), uf varchar(2), contato varchar(60), ddd varchar(5), fone varchar(20),
  email varchar(100), pagina varchar(100));

create table campos_empresa (id integer not null primary key, descricao varchar(100));
create table empresa_campos (
  id_empresa integer not null, id_campo integer not null, data date default current_date not null,
  campo_string varchar(100), campo_numerico integer);

create table escritorio (id integer not null primary key, nome varchar(100), id_zenroren integer, id_cliente integer);

create table historico_config (
  id_empresa integer not null, id_historico_saida_dinheiro integer, id_historico_saida_cartao integer,
  id_historico_saida_cheque integer, id_historico_saida_troco integer, id_historico_saida_prazo integer,
  id_plano_conta_saida_dinheiro integer, id_plano_conta_saida_cartao integer, id_plano_conta_saida_cheque integer,
  id_plano_conta_saida_troco integer, id_plano_conta_saida_prazo integer, id_historico_entrada_dinheiro integer,
  id_historico_entrada_cartao integer, id_historico_entrada_cheque integer, id_historico_entrada_prazo integer);

create table banco (id integer not null primary key, descricao varchar(60));
create table banco_agencias (codigo varchar(10) not null, id_banco integer not null, digito_agencia varchar(2), nome varchar(60));
create table banco_contas (
  id varchar(20) not null, id_empresa integer not null, id_banco integer, id_agencia varchar(10),
  digito_conta varchar(2), tipo integer);
create table banco_contas_movimento (
  id integer not null primary key, id_empresa integer, id_conta varchar(20), origem varchar(60), id_historico integer,
  tipo integer, conciliado integer, valor numeric(15,2), data date, sistema integer, id_cartao integer,
  nconta varchar(20), id_plano_contas integer);
create table livro_caixa (
  id integer not null primary key, id_empresa integer, id_historico integer, origem varchar(60), data date,
  valor numeric(15,2), complemento varchar(200), nconta varchar(20), sistema integer);

create table fnc_balancas (
  id integer not null primary key, descricao varchar(60), cb_digito_inicial integer, cb_digitos_codigo_produto integer,
  cb_digitos_valor_produto integer, cb_casas_decimais_valor_produto integer, cb_tipo_valor_produto integer);

create table fnc_cartao (
  id integer not null, id_empresa integer not null, descricao varchar(60), id_conta varchar(20), id_historico integer,
  tipo_recebimento integer, nconta varchar(20));
create table fnc_cartao_perc (
  id integer not null, id_empresa integer not null, id_cartao integer not null, qtde_parcelas integer,
  perc_taxa numeric(15,4));
create table fnc_cartao_mov (
  id integer not null, id_empresa integer not null, id_cartao integer not null, tipo integer, data date, qtde_parcelas integer,
  valor_total numeric(15,2), valor_credito numeric(15,2), valor_taxa numeric(15,2), origem varchar(60),
  id_cliente integer, status integer, primary key (id_empresa, id_cartao, id));
create table fnc_cartao_mov_itens (
  id_empresa integer, id_cartao integer, id_cartao_mov integer, data date, data_credito date,
  valor_parcela numeric(15,2), valor_credito numeric(15,2), id_cliente integer, id_mov_bancaria integer, status integer);

create table fnc_cheques_recebidos (
  id integer not null primary key, id_empresa integer, origem varchar(60), id_cliente integer, nome_cliente varchar(100),
  banco integer, agencia varchar(10), conta_cheque varchar(20), n_cheque varchar(20), valor numeric(15,2),
  data_entrega date, data_predatado date, status integer, contato varchar(60), inf_origem integer, desc_outros varchar(200));
create table fnc_cheques_recebidos_hist (
  id integer not null primary key, id_empresa integer, id_cheque integer, data_reg timestamp, descricao varchar(200));

create table fnc_contas_pagar (
  id integer not null primary key, id_empresa integer, origem varchar(60), id_fornecedor integer, emissao date,
  vencimento date, pagamento date, valor numeric(15,2), valor_pago numeric(15,2), documento varchar(30),
  nconta varchar(20), sistema integer, id_historico integer, observacoes varchar(200), descricao varchar(200),
  situacao integer);
create table fnc_contas_pagar_detalhe (
  id integer not null, id_contas_pagar integer not null, id_empresa integer, origem varchar(60), tipo integer,
  data date, valor numeric(15,2), numero_documento varchar(30), id_historico integer, sistema integer);
create table fnc_contas_receber (
  id integer not null primary key, id_empresa integer, origem varchar(60), id_cliente integer, emissao date,
  vencimento date, valor numeric(15,2), id_contabanco varchar(20), documento varchar(30), nconta varchar(20),
  sistema integer, id_funcionario integer, id_historico integer, situacao integer);

create table for_cli (
  id integer not null primary key, apelido varchar(60), cnpj varchar(20), inscricao_estadual varchar(20),
  cpf varchar(14), rg varchar(20), nome varchar(100), nome_fantasia varchar(100), indicadorie integer,
  tipo_endereco varchar(20), referencia varchar(100), endereco varchar(100), numero varchar(20),
  complemento varchar(60), cep varchar(10), bairro varchar(60), cidade varchar(60), uf varchar(2), ddd varchar(5),
  fone varchar(20), fone1 varchar(20), fone2 varchar(20), ddd_celular varchar(5), celular varchar(20),
  email varchar(100), email_nfe varchar(100), data_cadastro date default current_date, data_baixa date,
  status integer default 0, observacoes varchar(200));
create table for_cli_enderecos (
  id integer not null, id_sequencial integer, id_forcli integer not null, descricao varchar(60),
  endereco varchar(100), numero varchar(20), complemento varchar(60), bairro varchar(60), cidade varchar(60),
  cep varchar(10), uf varchar(2), referencia varchar(100), tipo varchar(20), tipo_endereco varchar(20));
create table for_cli_codigos (id_empresa integer not null, id_for_cli integer not null, id integer not null);
create table for_cli_contas (
  id_empresa integer not null, id_for_cli integer not null, id_plcontas integer, cliente integer, fornecedor integer,
  produtor integer, transportadora integer, fabricante integer, prestador_servico integer);

create table fnc_func_vend (
  id integer not null, id_empresa integer not null, codigo integer, nome varchar(60), status integer default 0);
create table fnc_operador_caixa (
  id_funcionario integer not null, id_empresa integer not null, supervisor integer default 0, senha varchar(20));

create table fnc_pdv (
  id integer not null primary key, id_empresa integer, descricao varchar(60), nome_computador varchar(60),
  vinculado integer default 0);

create table fnc_embalagens (id integer not null primary key, unidade varchar(6), descricao varchar(60), fator numeric(15,4));
create table produto_grupo (id integer not null primary key, descricao varchar(60), utiliza_ean8 integer default 0 not null);
create table grupo_produtos (id integer not null, id_grupo integer not null, descricao varchar(60));
create table produto_anp (id integer not null primary key, codigo varchar(20), descricao varchar(100));
create table cest (id integer not null primary key, codigo varchar(10), descricao varchar(200));
create table ibpt (ncm_ibpt varchar(10), ex_ibpt varchar(3), aliqnacional_ibpt numeric(15,4));

create table produto (
  id integer not null, id_grupo integer not null, id_embalagens integer, tipoestoque integer, status integer default 0,
  cod_barras varchar(20), apelido varchar(60), referencia varchar(60), descricao varchar(100),
  descricao_fiscal varchar(120), ncm varchar(10), ex_fiscal_ncm varchar(3), tipo_produto integer,
  status_icms integer, aliq_icms numeric(15,4), baseredtipo_icms integer, baseredperc_icms numeric(15,4),
  baseredstatus_icms integer, perc_icms_diferido numeric(15,4), cst_saida varchar(3), csosn varchar(3),
  status_ext_icms integer default 0, aliq_ext_icms numeric(15,4), baseredtipo_ext_icms integer,
  baseredperc_ext_icms numeric(15,4), baseredstatus_ext_icms integer, perc_icms_diferido_ext numeric(15,4),
  cst_saida_ext varchar(3), status_ipi integer, aliquota_ipi numeric(15,4), baseredtipo_ipi integer,
  baseredperc_ipi numeric(15,4), baseredstatus_ipi integer, ipi_cst varchar(2), ipi_embutido integer,
  id_enquadramento_ipi integer, pis_cofins_cst varchar(2), pis_cofins_cst_entrada varchar(2), aliq_pis numeric(15,4),
  aliq_cofins numeric(15,4), pis_cofins_considera_cumulativo integer, irpj integer, grupo_produtos integer,
  vlr_ultimacompra numeric(15,4), preco_custo numeric(15,4), custo_medio numeric(15,4), preco_venda numeric(15,2),
  marca varchar(60), data_cadastro date, ean8 varchar(8), cod_anp integer, id_cest integer,
  origem_mercadoria varchar(1), observacoes varchar(200), usa_balanca integer default 0,
  primary key (id, id_grupo));
create table produto_embalagens (
  id_produto integer not null, id_grupo_produto integer not null, id_embalagem integer not null,
  cod_barras varchar(20), vlr_venda numeric(15,2));
create table produto_estoque (
  id_empresa integer not null, id_produto integer not null, id_grupo integer not null, estoque_maximo numeric(15,4),
  estoque_atual numeric(15,4), estoque_reservado numeric(15,4));
create table produto_ficha_estoque (
  id integer not null primary key, id_empresa integer, id_grupo integer, id_produto integer, origem integer,
  tipo_registro integer, id_nf integer, data_emissao date, data_lancamento date, especie varchar(10),
  serie varchar(5), numero integer, cfo integer, obs varchar(200), qtde numeric(15,4), entrada_saida integer,
  id_embalagem integer, fator numeric(15,4), qtde_embalagem numeric(15,4), valor numeric(15,2), id_cfe bigint);

create table tabela_precos (id integer not null primary key, descricao varchar(60), status integer default 0);
create table tabela_precos_produtos (
  id_tabela_preco_item_pdv integer not null primary key, id_tabela integer not null, id_produto varchar(20),
  id_grupo integer, id_embalagem integer, valor numeric(15,2));

create table controle_integracao_pdv (
  tabela integer not null, operacao integer not null, codigo varchar(30), empresa_id integer, lote varchar(60));

create table fnc_pedido_cliente (
  id integer not null, id_empresa integer not null, codigo_pedido integer, codigo_orcamento integer,
  data_pedido date, data_orcamento date, id_cliente integer, id_funcionario integer, id_vendedor integer,
  valor_itens numeric(15,2), valor_desconto numeric(15,2), valor_total numeric(15,2), valor_acrescimo numeric(15,2),
  valor_outras_despesas numeric(15,2), vlr_frete numeric(15,2), status integer default 0, tipo integer default 0,
  cpf_cnpj_consumidor varchar(20), comanda varchar(20), eh_comanda integer default 0, primary key (id, id_empresa));
create table fnc_pedido_cliente_itens (
  id_item integer not null, id_pedido integer not null, id_empresa integer not null, id_produto integer,
  id_grupo_produto integer, id_embalagem integer, qtde numeric(15,4), valor_unitario_tabela numeric(15,4),
  valor_desconto numeric(15,2), valor_acrescimo numeric(15,2), vlr_despesa_acessoriais numeric(15,2),
  ipi_imposto numeric(15,2), st_imposto numeric(15,2), vlr_frete numeric(15,2), valor_total numeric(15,2),
  status integer default 0, qtde_faturada numeric(15,4));
create table fnc_pedido_cliente_nf (id_empresa integer, id_pedido integer, id_nf integer, id_funcionario integer);

create table nf_saida (
  id integer not null primary key, id_empresa integer not null, tipo integer default 0, data_emissao date,
  data_lancamento date, data_cancelamento date, especie varchar(10), serie varchar(5), numero integer,
  id_cliente integer, uf varchar(2), situacao integer default 0, modelo_doc_fiscal integer,
  total_produtos numeric(15,2), frete numeric(15,2), seguro numeric(15,2), despesas_acessorias numeric(15,2),
  total_nf numeric(15,2), sistema integer, id_funcionario integer, observacao varchar(500),
  valor_receber numeric(15,2), total_desconto numeric(15,2), total_bruto numeric(15,2),
  credito_icms_simples numeric(15,2), id_vendedor integer, id_pais integer, desconto_produto numeric(15,2),
  total_produto_bruto numeric(15,2), valor_aproximado_total numeric(15,2), valor_contabil numeric(15,2),
  natureza_operacao varchar(60), nf_devolucao integer default 0, cfop varchar(50), motivo_cancelamento varchar(255),
  presencial_comprador integer);
create table nf_saida_cfe (
  id_nf_saida integer not null primary key, id_venda_pdv bigint, id_fnc_pdv integer, status integer,
  chave_cfe varchar(50), versao_cfe numeric(5,2), arquivo_xml blob sub_type 0, numero_sessao integer,
  data_recebimento_sefaz date, hora_recebimento_sefaz time, numero_cfe integer, cpf_cnpj varchar(20),
  chave_cfe_cancelamento varchar(50), data_recebimento_cancelamento date, hora_recebimento_cancelamento time,
  cancelamento_xml blob sub_type 0);
create table nf_saida_nfce (id_nf_saida integer not null primary key, id_venda_pdv bigint, id_nfc_pdv integer);
create table nf_saida_nfe (
  id integer not null primary key, id_nf_saida integer not null, status integer, nr_recibo varchar(20),
  nr_protocolo varchar(20), ambiente integer, tipo_emissao integer, chave_nfe varchar(50),
  cancelamento_data_hora timestamp, cancelamento_protocolo varchar(20), data_hora_recebimento_sefaz timestamp,
  nfe_em_uso integer default 0, status_sefaz integer, status_liberacao_nfe integer, versao_nfe numeric(5,2),
  arquivo_xml blob sub_type 1, cancelamento_xml blob sub_type 1);
create table nf_saida_nfe_historico (
  id integer not null primary key, id_nf_saida integer, id_nf_saida_nfe integer, tipo integer,
  descricao varchar(200), data_hora timestamp, status integer, log_evento varchar(500), log_xml blob sub_type 1);
create table nf_saida_pg_vista (
  id integer not null, id_nf integer not null, id_empresa integer, tipo integer, data date, valor numeric(15,2),
  numero_documento varchar(30), origem varchar(60), id_historico integer, sistema integer, nconta varchar(20),
  banco integer, agencia varchar(10), conta varchar(20), data_cheque date, id_conta varchar(20),
  vlr_total_cheque numeric(15,2), id_cartao integer, tipo_cartao integer, qtde_parcelas_cartao integer,
  id_plano_contas integer, nome varchar(100));
create table nf_saida_duplicata (id_empresa integer, id_nf integer, id_contas_receber integer, situacao integer);

create table status_gerenciador_nf (
  id integer not null primary key, id_empresa integer, tipo integer, status integer, horario_alteracao timestamp);

set term ^ ;

/* Gives every product the row of its own packaging in produto_embalagens, with the product's
   barcode and price, where the row is missing. */
create procedure corrige_prod_embalagens as
begin
  insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda)
    select p.id, p.id_grupo, p.id_embalagens, p.cod_barras, p.preco_venda from produto p
    where p.id_embalagens is not null and not exists (select 1 from produto_embalagens pe
      where pe.id_produto = p.id and pe.id_grupo_produto = p.id_grupo and pe.id_embalagem = p.id_embalagens);
end^

set term ; ^

commit;
