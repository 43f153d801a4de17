/* ATUALIZACAO database (ATUALIZACAO.FDB beside the Triavel database): the update packages the
   programs download (011 AtualizacaoAtualizacoesRepository). */

create table atualizacoes (
  nome_atualizacao varchar(60) not null, versao_atualizacao varchar(20), arquivo_atualizacao blob sub_type 0,
  nome_maquina_download varchar(60));
commit;
