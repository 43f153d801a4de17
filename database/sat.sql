/* SAT database: the SAT devices, their settings, the CF-e emitted and cancelled, and the SAT's
   error messages (011 Sats repositories). */

create generator gen_cfe_id;
create generator gen_sat_id;
create generator gen_sat_configuracao_id;
create generator gen_sessao;
create generator gen_sat_marca_id;

create table sat_marca (sat_marca_id integer not null primary key, descricao varchar(60), ativo char(1) default '1');
create table sat_configuracao (
  sat_configuracao_id integer not null primary key, codigo_ativacao varchar(60), codigo_emergencia varchar(60),
  caminho_salvar_xml varchar(255), cnpj_software_house varchar(20), cnpj_cliente varchar(20), assinatura_ac varchar(400));
create table sat (
  sat_id integer not null primary key, descricao varchar(60), serie varchar(20), modelo varchar(60), ativo char(1) default '1',
  sat_marca_id integer, sat_configuracao_id integer, tipo_chamada_dll integer default 0);
create table cfe (
  cfe_id bigint not null primary key, venda_id bigint, pdv_id integer, data date, hora time, status integer,
  sat_id integer, cpf_cnpj_destinatario varchar(20), valor_cfe numeric(15,2), numero_cfe integer, chave varchar(60),
  chave_cancelamento varchar(60));
create table cfe_xml (cfe_id bigint not null primary key, xml blob sub_type 1);
create table cfe_cancelamento (cfe_id bigint not null, data date, hora time, xml blob sub_type 1);
create table mensagem_erro (mensagem_erro_id integer not null primary key, tipo integer, descricao varchar(255));
create table versao_banco_dados (versao integer);

set term ^ ;
create trigger sat_marca_bi for sat_marca before insert as
begin if (new.sat_marca_id is null) then new.sat_marca_id = gen_id(gen_sat_marca_id, 1); end^
set term ; ^

insert into versao_banco_dados (versao) values (0);
commit;
