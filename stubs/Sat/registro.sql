/* The SAT stand-in registered in the PDV's SAT database as a SAT device is registered: its make,
   activation settings (@PASTA@: the folder for the CF-e XMLs) and the device, called by stdcall.
   For the ERP stand-in's company (stubs/Erp/erp.sql). */
insert into sat_marca (sat_marca_id, descricao, ativo) values (1, 'Stand-in', '1');
insert into sat_configuracao (sat_configuracao_id, codigo_ativacao, codigo_emergencia, caminho_salvar_xml, cnpj_software_house, cnpj_cliente, assinatura_ac)
  values (1, '123456789', '123456789', '@PASTA@', '16716114000172', '61585865000151', 'AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA');
insert into sat (sat_id, descricao, serie, modelo, ativo, sat_marca_id, sat_configuracao_id, tipo_chamada_dll) values (1, 'SAT 1', '900000001', 'Stand-in', 1, 1, 1, 0);
set generator gen_sat_marca_id to 1;
set generator gen_sat_configuracao_id to 1;
set generator gen_sat_id to 1;
commit;
