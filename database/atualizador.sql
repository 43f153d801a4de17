/* The update server's database (ATUALIZADOR.FDB, 006 Zenroren.AtualizadorOnline.Server): clients,
   their registered systems by registration key, the systems and their released versions, and the
   users of its administration. Dates are DATE and times TIME, as the repositories write them. */

create table sistema (
  sistema_id integer not null primary key, data_cadastro date, hora_cadastro time, nome varchar(100),
  ativo smallint default 1);
create table cliente (
  cliente_id integer not null primary key, data_cadastro date, hora_cadastro time, razao_social varchar(150),
  cnpj varchar(20), email varchar(150), ativo smallint default 1);
create table cliente_sistema (
  cliente_sistema_id integer not null primary key, cliente_id integer, sistema_id integer,
  atualizacao_id integer default 0, chave_registro_individual varchar(100), data_atualizacao date,
  hora_atualizacao time, ativo smallint default 1, observacao varchar(300));
create table atualizacao (
  atualizacao_id integer not null primary key, sistema_id integer, data_cadastro date, hora_cadastro time,
  data_liberacao date, hora_liberacao time, data_versao date, hora_versao time, versao varchar(20),
  caminho_atualizacao varchar(300), status_atualizacao integer, ativo smallint default 1,
  ultima_atualizacao_do_sistema smallint default 0);
create table usuario (
  usuario_id integer not null primary key, data_cadastro date, hora_cadastro time, nome varchar(100),
  email varchar(150), login varchar(50), senha varchar(100), usuario_permissao integer, ativo smallint default 1);

create generator gen_sistema_id;
create generator gen_cliente_id;
create generator gen_cliente_sistema_id;
create generator gen_atualizacao_id;
create generator gen_usuario_id;

/* The PDV's system (the Configurador registers its PDVs as system 100) and the release it is
   built at (versao_pdv of pdv.sql), status 2 = Ok. */
insert into sistema values (100, current_date, current_time, 'QuateTor PDV', 1);
insert into atualizacao values (1, 100, current_date, current_time, current_date, current_time, current_date,
  current_time, '1.0.0', '', 2, 1, 1);
set generator gen_sistema_id to 100;
set generator gen_atualizacao_id to 1;

commit;
