/* Email database: the settings and log of the XML files sent by e-mail (011 Email). */

create generator gen_email_configuracao_id;
create generator gen_email_controle_envio_id;
create generator gen_email_destinatario_id;
create generator gen_email_destinatario_item_id;

create table email_configuracao (
  email_configuracao_id integer not null primary key, email varchar(100), senha varchar(200), smtp varchar(50),
  porta varchar(10), ssl integer default 0, tls integer default 0, assunto varchar(100), texto blob sub_type 1,
  caminho_xml varchar(255), dia_mes_envio integer, tipo_envio integer);
create table email_controle_envio (
  email_controle_envio_id integer not null primary key, data_cadastro date, hora_cadastro time, email_emitente varchar(100),
  email_destinatario varchar(1000), tipo_envio integer, mes_referencia integer, ano_referencia integer, status integer,
  caminho_xml varchar(255));
create table email_arquivo (
  email_controle_envio_id integer not null, nome_arquivo varchar(255), caminho_arquivo varchar(255), anexos blob sub_type 1);
create table email_destinatario (
  email_destinatario_id integer not null primary key, nome varchar(60), telefone varchar(20), ativo smallint default 1);
create table email_destinatario_item (
  email_destinatario_item_id integer not null primary key,
  email_destinatario_id integer not null references email_destinatario (email_destinatario_id) on delete cascade,
  email varchar(100));

set term ^ ;
create trigger email_configuracao_bi for email_configuracao before insert as
begin if (new.email_configuracao_id is null) then new.email_configuracao_id = gen_id(gen_email_configuracao_id, 1); end^
create trigger email_destinatario_item_bi for email_destinatario_item before insert as
begin if (new.email_destinatario_item_id is null) then new.email_destinatario_item_id = gen_id(gen_email_destinatario_item_id, 1); end^
set term ; ^
commit;
