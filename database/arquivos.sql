/* Arquivos database: the records the Integrador exports for the PDVs to import (011
   ExportacaoPdvRemessaRepository). */

create table exportacao_pdv_rem (
  numero_pdv integer not null, tabela integer not null, operacao integer not null, texto varchar(2000),
  nome_arquivo varchar(255), lote varchar(60));
create table versao_banco_dados (versao integer);

insert into versao_banco_dados (versao) values (0);
commit;
