/* VERSAO database (VERSAO.FDB beside the PDV database): the upgrade scripts of the PDV, SAT and
   ARQUIVOS databases, applied in order of versao by VersaoBDRepository. */

create table versoes (id_banco varchar(20) not null, versao integer not null, script blob sub_type 1);
commit;
