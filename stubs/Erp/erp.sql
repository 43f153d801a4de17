/* Stand-in for the ERP program that owns the ERP (Financeiro) database, which is not part of this
   project: the records it would have written for one shop, loaded into a database made from
   database/financeiro.sql. A company issuing through SAT (Simples Nacional), two cashier operators
   (passwords in fnc_operador_caixa, a supervisor among them) and a seller, two unlinked PDVs,
   products with their taxes, customers, an open order of a customer taken by a cashier (its clerk),
   a price table, a scale, a bank account, a debit card and a
   credit card (tipo_recebimento 0 = AVista, 1 = Parcelado), and the change-log rows
   (controle_integracao_pdv: tabela as EnumTabela, operacao 1 = insert) that the ERP leaves for the
   Integrador Financeiro to send to the PDVs. The cashiers' rows are changes (operacao 2): the ERP
   makes an employee a cashier by giving him a password, and the PDV applies a change whether or
   not its first login already brought him in from the ERP. */
insert into empresa (id, codigo, cnpj, inscricao_estadual, razao_social, nome_fantasia, atividade_emp, data_registro, tipo_endereco, endereco, numero, cep, bairro, cidade, uf, contato, ddd, fone, email, usa_sat_nfce)
  values (1, 1, '61585865000151', '111222333444', 'Mercadinho Boa Vista Ltda', 'Mercadinho Boa Vista', 0, '02.01.2024', 'Rua', 'Rua das Flores', '120', '13010000', 'Centro', 'Campinas', 'SP', 'Paula', '19', '32345678', 'contato@boavista.com.br', 1);
insert into campos_empresa (id, descricao) values (43, 'Forma de tributacao');
insert into campos_empresa (id, descricao) values (47, 'Regime tributario');
insert into empresa_campos (id_empresa, id_campo, data, campo_numerico) values (1, 47, '02.01.2024', 90);
insert into empresa_campos (id_empresa, id_campo, data, campo_numerico) values (1, 43, '02.01.2024', 0);
insert into historico_config (id_empresa, id_historico_entrada_dinheiro) values (1, 7);

insert into fnc_func_vend (id, id_empresa, codigo, nome, status) values (1, 1, 1, 'Ana Souza', 0);
insert into fnc_func_vend (id, id_empresa, codigo, nome, status) values (2, 1, 2, 'Bruno Lima', 0);
insert into fnc_func_vend (id, id_empresa, codigo, nome, status) values (3, 1, 3, 'Carla Dias', 0);
insert into fnc_operador_caixa (id_funcionario, id_empresa, supervisor, senha) values (1, 1, 1, '1234');
insert into fnc_operador_caixa (id_funcionario, id_empresa, supervisor, senha) values (2, 1, 0, '4321');

insert into fnc_pdv (id, id_empresa, descricao, vinculado) values (1, 1, 'Caixa 1', 0);
insert into fnc_pdv (id, id_empresa, descricao, vinculado) values (2, 1, 'Caixa 2', 0);

insert into fnc_embalagens (id, unidade, descricao, fator) values (1, 'UN', 'Unidade', 1);
insert into fnc_embalagens (id, unidade, descricao, fator) values (2, 'PCT', 'Pacote', 1);
insert into produto_grupo (id, descricao, utiliza_ean8) values (1, 'Mercearia', 0);
insert into produto_grupo (id, descricao, utiliza_ean8) values (2, 'Bebidas', 0);
insert into produto_grupo (id, descricao, utiliza_ean8) values (3, 'Higiene', 0);
insert into cest (id, codigo, descricao) values (1, '0300700', 'Refrigerantes em garrafa');
insert into cest (id, codigo, descricao) values (2, '2006400', 'Sabonetes de toucador');
insert into ibpt (ncm_ibpt, ex_ibpt, aliqnacional_ibpt) values ('10063021', '', 4.20);
insert into ibpt (ncm_ibpt, ex_ibpt, aliqnacional_ibpt) values ('09012100', '', 4.20);
insert into ibpt (ncm_ibpt, ex_ibpt, aliqnacional_ibpt) values ('22021000', '', 15.45);
insert into ibpt (ncm_ibpt, ex_ibpt, aliqnacional_ibpt) values ('34011190', '', 13.83);

insert into produto (id, id_grupo, id_embalagens, cod_barras, apelido, descricao, descricao_fiscal, ncm, cst_saida, csosn, pis_cofins_cst, aliq_pis, aliq_cofins, aliq_icms, preco_venda, irpj, origem_mercadoria, data_cadastro)
  values (1, 1, 2, '7896006716112', 'ARROZ5', 'Arroz Tipo 1 5kg', 'ARROZ TIPO 1 5KG', '10063021', '000', '102', '49', 0, 0, 0, 25.90, 1, '0', '02.01.2024');
insert into produto (id, id_grupo, id_embalagens, cod_barras, apelido, descricao, descricao_fiscal, ncm, cst_saida, csosn, pis_cofins_cst, aliq_pis, aliq_cofins, aliq_icms, preco_venda, irpj, origem_mercadoria, data_cadastro)
  values (2, 1, 2, '7896089012347', 'CAFE500', 'Cafe Torrado e Moido 500g', 'CAFE TORRADO MOIDO 500G', '09012100', '000', '102', '49', 0, 0, 0, 18.90, 1, '0', '02.01.2024');
insert into produto (id, id_grupo, id_embalagens, cod_barras, apelido, descricao, descricao_fiscal, ncm, cst_saida, csosn, pis_cofins_cst, aliq_pis, aliq_cofins, aliq_icms, preco_venda, irpj, id_cest, origem_mercadoria, data_cadastro)
  values (3, 2, 1, '7894900011517', 'REFRI2L', 'Refrigerante Cola 2L', 'REFRIGERANTE COLA 2L', '22021000', '060', '500', '49', 0, 0, 0, 9.99, 1, 1, '0', '02.01.2024');
insert into produto (id, id_grupo, id_embalagens, cod_barras, apelido, descricao, descricao_fiscal, ncm, cst_saida, csosn, pis_cofins_cst, aliq_pis, aliq_cofins, aliq_icms, preco_venda, irpj, id_cest, origem_mercadoria, data_cadastro)
  values (4, 3, 1, '7891150019829', 'SABON90', 'Sabonete 90g', 'SABONETE 90G', '34011190', '060', '500', '49', 0, 0, 0, 2.49, 1, 2, '0', '02.01.2024');
insert into produto_estoque (id_empresa, id_produto, id_grupo, estoque_atual, estoque_reservado) values (1, 1, 1, 40, 0);
insert into produto_estoque (id_empresa, id_produto, id_grupo, estoque_atual, estoque_reservado) values (1, 2, 1, 60, 0);
insert into produto_estoque (id_empresa, id_produto, id_grupo, estoque_atual, estoque_reservado) values (1, 3, 2, 120, 0);
insert into produto_estoque (id_empresa, id_produto, id_grupo, estoque_atual, estoque_reservado) values (1, 4, 3, 200, 0);
insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda) values (1, 1, 2, '7896006716112', 25.90);
insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda) values (2, 1, 2, '7896089012347', 18.90);
insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda) values (3, 2, 1, '7894900011517', 9.99);
insert into produto_embalagens (id_produto, id_grupo_produto, id_embalagem, cod_barras, vlr_venda) values (4, 3, 1, '7891150019829', 2.49);

insert into for_cli (id, apelido, cpf, nome, nome_fantasia, tipo_endereco, endereco, numero, cep, bairro, cidade, uf, ddd, celular, email, email_nfe, status)
  values (1, 'JOSE', '52998224725', 'Jose Pereira', 'Jose', 'Rua', 'Rua Campos Sales', '45', '13015000', 'Centro', 'Campinas', 'SP', '19', '998765432', 'jose@exemplo.com.br', 'jose@exemplo.com.br', 0);
insert into for_cli (id, apelido, cnpj, inscricao_estadual, nome, nome_fantasia, tipo_endereco, endereco, numero, cep, bairro, cidade, uf, ddd, fone, email, email_nfe, status)
  values (2, 'PADARIA', '11444777000161', '244555666777', 'Padaria Pao Quente Ltda', 'Padaria Pao Quente', 'Avenida', 'Av. Brasil', '900', '13070000', 'Jardim Chapadao', 'Campinas', 'SP', '19', '32412222', 'compras@paoquente.com.br', 'nfe@paoquente.com.br', 0);
insert into for_cli_contas (id_empresa, id_for_cli, cliente, fornecedor) values (1, 1, 1, 0);
insert into for_cli_contas (id_empresa, id_for_cli, cliente, fornecedor) values (1, 2, 1, 0);
insert into fnc_pedido_cliente (id, id_empresa, codigo_pedido, data_pedido, id_cliente, id_funcionario, id_vendedor, valor_itens, valor_total, status, tipo)
  values (1, 1, 1, current_date, 1, 1, 3, 61.79, 61.79, 0, 0);
insert into fnc_pedido_cliente_itens (id_item, id_pedido, id_empresa, id_produto, id_grupo_produto, id_embalagem, qtde, valor_unitario_tabela, valor_total)
  values (1, 1, 1, 1, 1, 2, 2, 25.90, 51.80);
insert into fnc_pedido_cliente_itens (id_item, id_pedido, id_empresa, id_produto, id_grupo_produto, id_embalagem, qtde, valor_unitario_tabela, valor_total)
  values (2, 1, 1, 3, 2, 1, 1, 9.99, 9.99);

insert into tabela_precos (id, descricao, status) values (1, 'Atacado', 0);
insert into tabela_precos_produtos (id_tabela_preco_item_pdv, id_tabela, id_produto, id_grupo, id_embalagem, valor) values (1, 1, '1', 1, 2, 24.50);
insert into tabela_precos_produtos (id_tabela_preco_item_pdv, id_tabela, id_produto, id_grupo, id_embalagem, valor) values (2, 1, '3', 2, 1, 8.99);

insert into fnc_balancas (id, descricao, cb_digito_inicial, cb_digitos_codigo_produto, cb_digitos_valor_produto, cb_casas_decimais_valor_produto, cb_tipo_valor_produto)
  values (1, 'Balanca do acougue', 2, 4, 6, 2, 0);
insert into banco (id, descricao) values (1, 'Banco do Brasil');
insert into banco_agencias (codigo, id_banco, digito_agencia, nome) values ('1234', 1, '5', 'Campinas Centro');
insert into banco_contas (id, id_empresa, id_banco, id_agencia, digito_conta, tipo) values ('56789', 1, 1, '1234', '0', 0);
insert into fnc_cartao (id, id_empresa, descricao, id_conta, id_historico, tipo_recebimento, nconta) values (1, 1, 'Visa Debito', '56789', 1, 0, '56789');
insert into fnc_cartao_perc (id, id_empresa, id_cartao, qtde_parcelas, perc_taxa) values (1, 1, 1, 1, 2.5);
insert into fnc_cartao (id, id_empresa, descricao, id_conta, id_historico, tipo_recebimento, nconta) values (2, 1, 'Visa Credito', '56789', 1, 1, '56789');
insert into fnc_cartao_perc (id, id_empresa, id_cartao, qtde_parcelas, perc_taxa) values (2, 1, 2, 1, 3.5);
insert into fnc_cartao_perc (id, id_empresa, id_cartao, qtde_parcelas, perc_taxa) values (3, 1, 2, 3, 4.5);

insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (1, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (1, 1, '2', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (1, 1, '3', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (1, 1, '4', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (2, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (2, 1, '2', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (9, 2, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (9, 2, '2', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (9, 2, '3', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (4, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (5, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (5, 1, '2', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (6, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (7, 1, '56789', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (8, 1, '1', 1);
insert into controle_integracao_pdv (tabela, operacao, codigo, empresa_id) values (8, 1, '2', 1);
commit;
