/* Test data of the ERP database: one company with its settings, a product, a customer, a seller and an order. */
insert into empresa (id, codigo, cnpj, inscricao_estadual, razao_social, nome_fantasia, atividade_emp, data_registro, tipo_endereco, endereco, numero, cep, bairro, cidade, uf, ddd, fone, usa_sat_nfce)
  values (1, 1, '11222333000181', '111111111111', 'Mercado Teste Ltda', 'Mercado Teste', 0, '01.01.2024', 'Rua', 'Rua A', '10', '13000000', 'Centro', 'Campinas', 'SP', '19', '33334444', 1);
insert into campos_empresa (id, descricao) values (1, 'Codigo de cliente por empresa');
insert into empresa_campos (id_empresa, id_campo, data, campo_numerico) values (1, 1, '01.01.2024', 0);
insert into historico_config (id_empresa, id_historico_entrada_dinheiro) values (1, 7);
insert into fnc_embalagens (id, unidade, descricao, fator) values (1, 'UN', 'Unidade', 1);
insert into produto_grupo (id, descricao, utiliza_ean8) values (1, 'Geral', 0);
insert into produto (id, id_grupo, id_embalagens, cod_barras, apelido, descricao, descricao_fiscal, ncm, cst_saida, csosn, pis_cofins_cst, aliq_icms, preco_venda, irpj)
  values (10, 1, 1, '7891234567895', 'ARROZ', 'Arroz 5kg', 'ARROZ TIPO 1 5KG', '10063021', '000', '102', '01', 18, 25.90, 1);
insert into produto_estoque (id_empresa, id_produto, id_grupo, estoque_atual, estoque_reservado) values (1, 10, 1, 100, 0);
insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda) values (10, 1, 1, '7891234567895', 25.90);
insert into for_cli (id, apelido, cpf, nome, nome_fantasia, uf, status) values (5, 'JOAO', '52998224725', 'Joao da Silva', 'Joao', 'SP', 0);
insert into fnc_func_vend (id, id_empresa, codigo, nome, status) values (3, 1, 3, 'Maria Vendedora', 0);
insert into fnc_pedido_cliente (id, id_empresa, codigo_pedido, data_pedido, id_cliente, id_vendedor, valor_itens, valor_total, status, tipo)
  values (100, 1, 100, current_date, 5, 3, 51.80, 51.80, 0, 0);
insert into fnc_pedido_cliente_itens (id_item, id_pedido, id_empresa, id_produto, id_grupo_produto, id_embalagem, qtde, valor_unitario_tabela, valor_total)
  values (1, 100, 1, 10, 1, 1, 2, 25.90, 51.80);
