/* PDV database: the terminal's own data (companies, customers, products, sales, payments, cash
   flow, settings), as the PDV repositories (011) read and write it. */

create generator gen_cliente_id;
create generator gen_cliente_endereco_id;
create generator gen_empresa_id;
create generator gen_operador_id;
create generator gen_produto_id;
create generator gen_ibpt_id;
create generator gen_cest_id;
create generator gen_balanca_id;
create generator gen_banco_conta_id;
create generator gen_cartao_cliente_id;
create generator gen_cheque_id;
create generator gen_fluxo_caixa_id;
create generator gen_fluxo_caixa_fechamento_id;
create generator gen_pagamento_id;
create generator gen_pagamento_cartao_cliente_id;
create generator gen_venda_id;
create generator gen_venda_item_id;
create generator gen_cfe_sinc_financeiro_id;
create generator gen_nfce_sinc_financeiro_id;
create generator gen_impressora_id;
create generator gen_tabela_preco_id;
create generator gen_cartao_id;
create generator gen_pdv_configuracao_id;
create generator gen_registro_confirmacao_id;
create generator gen_venda_pedido_id;
create generator gen_cfe_sinc_fin_hist_id;
create generator gen_nfce_sinc_fin_hist_id;

create table empresa (
  empresa_id integer not null primary key, codigo varchar(20), cnpj varchar(20), inscricao_estadual varchar(20),
  inscricao_municipal varchar(20), razao_social varchar(100), nome_fantasia varchar(100), contato varchar(60),
  telefone varchar(20), email varchar(100), data_cadastro date not null, data_alteracao date, ativo smallint default 1,
  zenroren_id integer, zenroren_cliente_id integer, empresa_endereco_id integer, empresa_configuracao_id integer);
create table empresa_endereco (
  empresa_endereco_id integer not null primary key, logradouro varchar(100), numero varchar(20), complemento varchar(60),
  bairro varchar(60), municipio varchar(60), cep varchar(10), uf varchar(2));
create table empresa_configuracao (
  empresa_configuracao_id integer not null primary key, regime_tributario_id integer, regime_issqn_id integer,
  usa_tef smallint default 0, forma_tributacao integer, regra_calculo integer, eh_industria smallint default 0,
  logo varchar(255), tipo_transmissao_sefaz integer default 1, bloqueio_estoque_negativo_venda integer default 0,
  venda_fora_estabelecimento smallint default 0);

create table cliente (
  cliente_id integer not null primary key, codigo varchar(20), cnpj varchar(20), cpf varchar(20),
  inscricao_estadual varchar(20), razao_social varchar(60), nome_fantasia varchar(60), email varchar(60),
  email_para_xml varchar(60), telefone varchar(20), celular varchar(20), data_cadastro date not null,
  data_alteracao date, ativo smallint default 1);
create table cliente_endereco (
  cliente_endereco_id integer not null primary key, cliente_id integer not null references cliente (cliente_id) on delete cascade,
  descricao varchar(50), logradouro varchar(100), numero varchar(20), complemento varchar(60), bairro varchar(60),
  municipio varchar(60), cep varchar(10), uf varchar(2), municipio_codigo_ibge varchar(10), pais varchar(60),
  pais_codigo varchar(10));

create table operador (
  operador_id integer not null primary key, codigo varchar(20), nome varchar(60), cpf varchar(20), login varchar(30),
  senha varchar(100), tipo_operador integer, ativo smallint default 1, empresa_id integer);

create table produto (
  produto_id bigint not null primary key, produto_grupo_id integer, embalagem_id integer, codigo varchar(20),
  referencia_produto varchar(60), codigo_barras varchar(20), descricao varchar(120), unidade_medida varchar(6),
  valor_venda numeric(15,2) default 0 not null, ncm varchar(10), ncm_excecao varchar(3), cst_icms varchar(3),
  csosn varchar(3), cst_pis_cofins varchar(2), aliquota_pis numeric(15,4) default 0 not null,
  aliquota_cofins numeric(15,4) default 0 not null, aliquota_icms numeric(15,4) default 0 not null,
  aliquota_pis_real numeric(15,4) default 0 not null, aliquota_cofins_real numeric(15,4) default 0 not null,
  reducao_icms integer default 0, reducao_icms_percentual numeric(15,4) default 0 not null,
  estoque_atual numeric(15,4) default 0 not null, irpj integer, codigo_anp varchar(20), usa_balanca smallint default 0,
  origem varchar(1), origem_cadastro integer default 0, cest varchar(10));

create table ibpt (
  ibpt_id integer not null primary key, codigo varchar(10), excecao varchar(3), tipo integer, descricao varchar(1000),
  aliquota_nacional_federal numeric(15,4), aliquota_importado_federal numeric(15,4), aliquota_estadual numeric(15,4),
  aliquota_municipal numeric(15,4), data_vigencia_inicio date not null, data_vigencia_final date not null,
  chave varchar(20), versao varchar(20), fonte varchar(100));
create table cest (cest_id integer not null primary key, codigo varchar(10), ncm_sh varchar(100), descricao varchar(1000));

create table balanca (
  balanca_id integer not null primary key, codigo integer, descricao varchar(70), digito_inicial integer,
  qtd_dig_cod_produto integer, qtd_dig_valor_produto integer, qtd_casas_decimais_vlr_prod integer, tipo integer);
create table banco_conta (
  banco_conta_id integer not null primary key, empresa_id integer, banco_codigo varchar(10), agencia_codigo varchar(10),
  agencia_digito varchar(1), conta_codigo varchar(10), conta_digito varchar(1), ativo smallint default 1);
create table cartao_cliente (
  cartao_cliente_id integer not null primary key, banco_conta_id integer, descricao varchar(30), tipo_recebimento integer,
  tipo_cartao integer, quantidade_parcelas integer not null, ativo smallint default 1);
create table cheque (
  cheque_id bigint not null primary key, empresa_id integer, banco_codigo varchar(10), agencia_codigo varchar(10),
  agencia_digito varchar(1), conta_codigo varchar(10), conta_digito varchar(1), numero bigint, valor numeric(15,2),
  data date not null, data_predatado date, titular_nome varchar(60), titular_telefone varchar(20), ativo smallint default 1);
create table credenciadora_cartao (
  credenciadora_cartao_id varchar(10) not null primary key, razao_social varchar(100), cnpj varchar(20), referencia varchar(60));
create table cartao (
  cartao_id integer not null primary key, empresa_id integer, credenciadora_cartao_id varchar(10), data_cadastro date,
  tipo_cartao integer, descricao varchar(60), ativo smallint default 1);
create table forma_pagamento (
  forma_pagamento_id integer not null primary key, descricao varchar(60) character set UTF8, visualizar smallint default 1,
  tipo_alteracao_valor integer default 0);

create table pdv (pdv_id integer not null primary key, descricao varchar(60), nome_computador varchar(60), ativo smallint default 1);

create table fluxo_caixa (
  fluxo_caixa_id bigint not null primary key, pdv_id integer, operador_id integer, forma_pagamento_id integer,
  data date, hora time, tipo_fluxo_caixa integer, valor numeric(15,2) default 0, valor_conferido numeric(15,2) default 0,
  observacao varchar(200), fluxo_caixa_fechamento_id bigint default 0 not null);
create table fluxo_caixa_fechamento (
  fluxo_caixa_fechamento_id bigint not null primary key, pdv_id integer, operador_id integer, data date, hora time);

create table pagamento (
  pagamento_id bigint not null primary key, data date, hora time, operador_id integer, venda_id bigint,
  valor_pago numeric(15,2), valor_informado numeric(15,2), valor_troco numeric(15,2), forma_pagamento_id integer,
  credenciadora_cartao_id varchar(10), cheque_id bigint default 0, pagamento_cartao_cliente_id bigint default 0,
  data_vencimento date, status integer, fluxo_caixa_fechamento_id bigint default 0 not null);
create table pagamento_cartao_cliente (
  pagamento_cartao_cliente_id bigint not null primary key, cartao_cliente_id integer, valor numeric(15,2),
  quantidade_parcelas integer, ativo smallint default 1);

create table venda (
  venda_id bigint not null primary key, data_emissao date, hora_emissao time, empresa_id integer, cliente_id bigint default 0,
  operador_id integer, operador_codigo varchar(20), operador_nome varchar(60), vendedor_id integer,
  vendedor_codigo varchar(20), vendedor_nome varchar(60), consumidor_cpf_cnpj varchar(20), status integer,
  pdv_id integer, empresa_cnpj varchar(20), valor_desconto numeric(15,2) default 0 not null,
  valor_acrescimo numeric(15,2) default 0 not null, valor_outro numeric(15,2) default 0 not null,
  valor_total numeric(15,2) default 0, fluxo_caixa_fechamento_id bigint default 0 not null);
create table venda_emitente (
  venda_id bigint not null primary key, cnpj varchar(20), razao_social varchar(100), nome_fantasia varchar(100),
  logradouro varchar(100), numero varchar(20), complemento varchar(60), bairro varchar(60), municipio varchar(60),
  cep varchar(10), inscricao_estadual varchar(20), inscricao_municipal varchar(20), regime_tributario_id integer,
  regime_issqn integer, indicador_rateio_issqn varchar(10));
create table venda_destinatario (
  venda_id bigint not null primary key, cnpj varchar(20), cpf varchar(20), nome varchar(60), logradouro varchar(100),
  numero varchar(20), complemento varchar(60), bairro varchar(60), municipio varchar(60), uf varchar(2));
create table venda_item (
  venda_item_id bigint not null primary key, venda_id bigint, ativo smallint default 1, produto_id bigint,
  produto_codigo varchar(20), codigo_barras varchar(20), produto_descricao varchar(120), referencia_produto varchar(60),
  unidade_medida varchar(6), cst_icms varchar(3), csosn varchar(3), cfop varchar(4), quantidade numeric(15,4),
  valor_unitario numeric(15,4), valor_outro numeric(15,2) default 0, valor_desconto numeric(15,2) default 0,
  valor_desconto_ratiado numeric(15,2) default 0 not null, valor_acrescimo numeric(15,2) default 0 not null,
  valor_acrescimo_ratiado numeric(15,2) default 0 not null, base_icms numeric(15,2), aliquota_icms numeric(15,4),
  imposto_icms numeric(15,2), reducao_percentual_icms numeric(15,4), cst_pis_cofins varchar(2),
  base_pis_cofins numeric(15,2), aliquota_pis numeric(15,4), aliquota_cofins numeric(15,4),
  aliquota_pis_real numeric(15,4), aliquota_cofins_real numeric(15,4), valor_imposto_pis numeric(15,2),
  valor_imposto_confins numeric(15,2), origem varchar(1), embalagem_id integer, produto_grupo_id integer,
  codigo_anp varchar(20), cest varchar(10));
create table venda_item_ncm (
  venda_item_id bigint not null primary key, codigo varchar(10), excecao varchar(3), aliquota_nacional_federal numeric(15,4),
  aliquota_importado_federal numeric(15,4), aliquota_estadual numeric(15,4), aliquota_municipal numeric(15,4), versao varchar(20));
create table venda_cfe (venda_id bigint not null primary key, chave_cfe varchar(50), data_hora_cfe timestamp);
create table venda_nfce (venda_id bigint not null primary key, chave_nfce varchar(50), data_hora_nfce timestamp);
create table venda_pedido (
  venda_pedido_id bigint not null primary key, venda_id bigint, pedido_id bigint, status integer, tipo_pedido integer);

create table cfe_sinc_financeiro (
  cfe_sinc_financeiro_id bigint not null primary key, data_cadastro date, hora_cadastro time, venda_id bigint,
  sessao_cfe integer, numero_cfe integer, venda_status integer, sincronismo_status integer);
create table cfe_sinc_fin_hist (
  cfe_sinc_fin_hist_id bigint not null primary key, cfe_sinc_financeiro_id bigint, descricao varchar(1000), data date, hora time);
create table nfce_sinc_financeiro (
  nfce_sinc_financeiro_id bigint not null primary key, data_cadastro date, hora_cadastro time, venda_id bigint,
  serie_nfce integer, numero_nfce integer, venda_status integer, sincronismo_status integer);
create table nfce_sinc_fin_hist (
  nfce_sinc_fin_hist_id bigint not null primary key, nfce_sinc_financeiro_id bigint, descricao varchar(1000), data date, hora time);

create table impressora (
  impressora_id integer not null primary key, nome_impressora varchar(100), nome_fabricante varchar(60),
  modelo_impressora varchar(60), comunicacao varchar(10), ativo smallint default 1);

create table pdv_configuracao_campos (
  pdv_configuracao_campos_id integer not null primary key, descricao varchar(100), tipo_campo integer);
create table pdv_configuracao (
  pdv_configuracao_id integer not null primary key, pdv_configuracao_campos_id integer, empresa_id integer,
  data_cadastro date, campo_string varchar(255), campo_numerico integer default 0, campo_data date, observacao varchar(255));

create table registro (aplicacao_id integer, registro varchar(500), demonstracao integer);
create table registro_confirmacao (
  registro_confirmacao_id bigint not null primary key, data_expiracao date, data_hora_confirmacao timestamp, operador_id integer);

create table tabela_preco (tabela_preco_id integer not null primary key, descricao varchar(60), ativo smallint default 1, empresa_id integer);
create table tabela_preco_item (
  tabela_preco_item_id bigint not null primary key, tabela_preco_id integer, produto_codigo varchar(20),
  produto_grupo_id integer, embalagem varchar(6), valor numeric(15,2));

create table versao_banco_dados (versao integer);
create table versao_pdv (versao varchar(20));

set term ^ ;
-- An operator brought from the ERP keeps the ERP's id (its code) as its id, which the order import
-- and the sync to the ERP read as the ERP's employee id.
create trigger operador_bi for operador before insert as
begin if (new.operador_id is null) then new.operador_id = iif(new.codigo similar to '[0-9]{1,9}', cast(new.codigo as integer), gen_id(gen_operador_id, 1)); end^
create trigger cest_bi for cest before insert as
begin if (new.cest_id is null) then new.cest_id = gen_id(gen_cest_id, 1); end^
create trigger ibpt_bi for ibpt before insert as
begin if (new.ibpt_id is null) then new.ibpt_id = gen_id(gen_ibpt_id, 1); end^
create trigger cartao_bi for cartao before insert as
begin if (new.cartao_id is null) then new.cartao_id = gen_id(gen_cartao_id, 1); end^
create trigger pdv_configuracao_bi for pdv_configuracao before insert as
begin if (new.pdv_configuracao_id is null) then new.pdv_configuracao_id = gen_id(gen_pdv_configuracao_id, 1); end^
create trigger registro_confirmacao_bi for registro_confirmacao before insert as
begin if (new.registro_confirmacao_id is null) then new.registro_confirmacao_id = gen_id(gen_registro_confirmacao_id, 1); end^
create trigger venda_pedido_bi for venda_pedido before insert as
begin if (new.venda_pedido_id is null) then new.venda_pedido_id = gen_id(gen_venda_pedido_id, 1); end^
create trigger cfe_sinc_fin_hist_bi for cfe_sinc_fin_hist before insert as
begin if (new.cfe_sinc_fin_hist_id is null) then new.cfe_sinc_fin_hist_id = gen_id(gen_cfe_sinc_fin_hist_id, 1); end^
create trigger nfce_sinc_fin_hist_bi for nfce_sinc_fin_hist before insert as
begin if (new.nfce_sinc_fin_hist_id is null) then new.nfce_sinc_fin_hist_id = gen_id(gen_nfce_sinc_fin_hist_id, 1); end^
set term ; ^

/* Rows the code takes as given. Payment methods: the SAT codes (1 cash, which may exceed what is
   left and gives change, 2 cheque, 3 credit card, 4 debit card, 5 store credit, 10-13 vouchers,
   99 others), named as the ERP sync matches them. */
insert into forma_pagamento values (1, 'Dinheiro', 1, 2);
insert into forma_pagamento values (2, 'Cheque', 1, 0);
insert into forma_pagamento values (3, 'Cartão de Crédito', 1, 1);
insert into forma_pagamento values (4, 'Cartão de Débito', 1, 1);
insert into forma_pagamento values (5, 'Crédito Loja', 1, 1);
insert into forma_pagamento values (10, 'Vale Alimentação', 1, 0);
insert into forma_pagamento values (11, 'Vale Refeição', 1, 0);
insert into forma_pagamento values (12, 'Vale Presente', 1, 0);
insert into forma_pagamento values (13, 'Vale Combustível', 1, 0);
insert into forma_pagamento values (99, 'Outros', 1, 0);

insert into credenciadora_cartao values ('001', 'Credenciadora Padrao', '', 'PADRAO');
/* The shop's cards, one per card payment method (3 credit, 4 debit), which Cadastro › Cartão edits
   (description, acquirer, active): the register changes the cards it lists and adds none. */
insert into cartao values (1, 1, '001', current_date, 3, 'Cartao de Credito', 1);
insert into cartao values (2, 1, '001', current_date, 4, 'Cartao de Debito', 1);
set generator gen_cartao_id to 2;

/* Settings fields (tipo_campo: 1 numeric) and the template values that new companies copy. */
insert into pdv_configuracao_campos values (1, 'Transmissao no SAT (1 local, 2 remoto)', 1);
insert into pdv_configuracao_campos values (2, 'Utilizar codigo de barras com quantidade', 1);
insert into pdv_configuracao_campos values (3, 'Pacote do sistema (1 PDV)', 1);
insert into pdv_configuracao_campos values (5, 'Imprimir sangria', 1);
insert into pdv_configuracao_campos values (6, 'Imprimir fechamento de caixa', 1);
insert into pdv_configuracao_campos values (7, 'Utilizar financeiro', 1);
insert into pdv_configuracao_campos values (8, 'Imprimir venda em A4', 1);
insert into pdv_configuracao_campos values (9, 'Imprimir cancelamento em A4', 1);
insert into pdv_configuracao_campos values (10, 'Sincronizar com o financeiro', 1);
insert into pdv_configuracao_campos values (11, 'PDV servidor', 1);
insert into pdv_configuracao_campos values (12, 'Utilizado por terceiros', 1);
insert into pdv_configuracao_campos values (13, 'Alterar venda com pedido (1 liberado, 2 bloqueado)', 1);
insert into pdv_configuracao_campos values (14, 'Visualizar produto por (1 codigo, 2 referencia, 3 codigo de barras)', 1);
insert into pdv_configuracao_campos values (15, 'Ordem de pesquisa do produto', 1);
insert into pdv_configuracao_campos values (16, 'Impressao ecologica', 1);
insert into pdv_configuracao_campos values (17, 'Fluxo de caixa automatico', 1);
insert into pdv_configuracao_campos values (18, 'Iniciar no campo produto', 1);

insert into pdv_configuracao (pdv_configuracao_campos_id, empresa_id, data_cadastro, campo_numerico)
  select pdv_configuracao_campos_id, 0, current_date,
    case pdv_configuracao_campos_id when 1 then 1 when 2 then 1 when 3 then 1 when 5 then 1 when 6 then 1 when 7 then 1
      when 10 then 1 when 13 then 1 when 14 then 1 when 18 then 1 else 0 end
  from pdv_configuracao_campos;

insert into registro (aplicacao_id, registro, demonstracao) values (0, '', 1);
insert into versao_banco_dados (versao) values (0);
insert into versao_pdv (versao) values ('1.0.0');

commit;
