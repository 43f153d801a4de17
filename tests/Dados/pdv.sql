/* Test data of the PDV database: the IBPT rates of an NCM and a product sold under it. */
insert into ibpt (codigo, excecao, tipo, descricao, aliquota_nacional_federal, aliquota_importado_federal, aliquota_estadual, aliquota_municipal, data_vigencia_inicio, data_vigencia_final, chave, versao, fonte)
  values ('10063021', '', 0, 'Arroz', 13.45, 15.45, 12, 0, '01.01.2024', '31.12.2099', 'ABC123', '24.1.A', 'IBPT');
insert into produto (produto_id, produto_grupo_id, embalagem_id, codigo, referencia_produto, codigo_barras, descricao, unidade_medida, valor_venda, ncm, ncm_excecao, cst_icms, csosn, cst_pis_cofins, estoque_atual, irpj, usa_balanca, origem, origem_cadastro)
  values (10, 1, 1, '10', 'ARROZ', '7891234567895', 'Arroz 5kg', 'UN', 25.90, '10063021', '', '00', '102', '49', 100, 1, 0, '0', 0);
