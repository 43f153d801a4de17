/* NFCE database (NFCE.FDB beside the PDV database): the NFC-e issued by the PDV (011 Nfces). */

create generator gen_nfce_id;

create table configuracao_inicial (
  configuracao_inicial_id integer not null primary key, serie integer, numero_nfce_inicial bigint,
  utilizar_numero_nfce_inicial integer default 0);
create table nfce (
  nfce_id bigint not null primary key, venda_id bigint, pdv_id integer, data date, hora time, status integer,
  valor numeric(15,2), serie integer, numero bigint, chave varchar(60), cpf_cnpj_consumidor varchar(20),
  nome_consumidor varchar(60));
create table nfce_xml (nfce_id bigint not null primary key, xml blob sub_type 1);
create table nfce_cancelamento (nfce_id bigint not null primary key, data date, hora time, xml blob sub_type 1);

/* The single settings row that is only ever read and updated. */
insert into configuracao_inicial values (1, 1, 1, 0);
commit;
