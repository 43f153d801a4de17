/*
 * Turns client change controls into fixed-width text records for every financial PDV.
 * ObterClientesParaExportacao keeps only controls for the ForCli table. It matches each control to
 * a client by comparing ClienteId's text with the control code. Then, for each PDV in turn, it
 * emits either a code-only delete record, or a client record followed by one ForCliEndereco record
 * per address. Records come out grouped by control, then by PDV, in input order, and a failure
 * while building them is rethrown with the client's id and code in the message.
 */
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Clientes
{
    public class ExportacaoCliente
    {
        private readonly IClienteFinanceiroService _produtoFinanceiroService;
        public ExportacaoCliente(IClienteFinanceiroService clienteFinanceiroService)
        {
            _produtoFinanceiroService = clienteFinanceiroService;
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterClientesParaExportacao(IEnumerable<Cliente> clientes, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var cliente = new Cliente();

            // ToList copies the controls so FindAll can filter them; controls for any other table
            // produce no output at all.
            var controlesCliente = controles.ToList().FindAll(x => x.Tabela == EnumTabela.ForCli);

            var exportacoes = new List<ExportacaoPdvRemessa>();

            var line = "";
            var lineEndereco = "";

            foreach (var controle in controlesCliente)
            {
                // A code of "0" is skipped before any client lookup or record is made.
                if (controle.Codigo == "0")
                {
                    continue;
                }

                // Matching is on text, so a ClienteId of 42 matches the code "42" but not "042";
                // FirstOrDefault gives null when no client matches.
                cliente = clientes.FirstOrDefault(x => x.ClienteId.ToString() == controle.Codigo);

                // Every PDV receives its own copy of the records, so with three PDVs each control
                // yields three times as many records.
                foreach (var pdv in pdvsFinanceiro)
                {
                    try
                    {
                        // Delete controls produce a single line carrying only the control code.
                        if (controle.Operacao == EnumOperacaoSql.Delete)
                        {
                            exportacoes.Add(new ExportacaoPdvRemessa()
                            {
                                NomeArquivo = "INTEGRADOR_FINANCEIRO",
                                NumeroPdv = pdv.PdvFinanceiroId,
                                Operacao = controle.Operacao,
                                Tabela = controle.Tabela,
                                Texto = controle.Codigo.ToString()
                            });
                            continue;
                        }

                        if (controle.Operacao != EnumOperacaoSql.Delete)
                        {
                            // Client layout: id, code, CNPJ, CPF, phone and mobile take 20 columns
                            // each, names and e-mails 60 each, then a one-character active flag,
                            // 361 columns in all; a ClienteId of 42 becomes "42" plus 18 spaces.
                            // Blank values become one space before padding, and PadRight never
                            // truncates, so a longer value widens the record and shifts every
                            // later field.
                            line = cliente.ClienteId.ToString().Trim().PadRight(20)
                                   + cliente.Codigo.Trim().PadRight(20)
                                   + Texto.RemoveMascaras(string.IsNullOrWhiteSpace(cliente.Cnpj) ? " " : cliente.Cnpj.Trim()).PadRight(20)
                                   + Texto.RemoveMascaras(string.IsNullOrWhiteSpace(cliente.Cpf) ? " " : cliente.Cpf.Trim()).PadRight(20)
                                   + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(cliente.RazaoSocial) ? " " : cliente.RazaoSocial.Trim()).PadRight(60)
                                   + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(cliente.NomeFantasia) ? " " : cliente.NomeFantasia.Trim()).PadRight(60)
                                   + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(cliente.Email) ? " " : cliente.Email.Trim()).PadRight(60)
                                   + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(cliente.EmailParaXml) ? " " : cliente.EmailParaXml.Trim()).PadRight(60)
                                   + Texto.RemoveMascaras(string.IsNullOrWhiteSpace(cliente.Telefone) ? " " : cliente.Telefone.Trim()).PadRight(20)
                                   + Texto.RemoveMascaras(string.IsNullOrWhiteSpace(cliente.Celular) ? " " : cliente.Celular.Trim()).PadRight(20)
                                   + (cliente.Ativo ? "1" : "0");
                                   
                            var exportacao = new ExportacaoPdvRemessa()
                            {
                                NomeArquivo = "INTEGRADOR_FINANCEIRO",
                                NumeroPdv = pdv.PdvFinanceiroId,
                                Operacao = controle.Operacao,
                                Tabela = controle.Tabela,
                                Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : line
                            };

                            exportacoes.Add(exportacao);

                            // Each address adds a record tagged ForCliEndereco with the same
                            // operation as the client record, so an update resends every address
                            // of the client.
                            foreach (var endereco in cliente.Enderecos)
                            {
                                // Address layout: id and code 20 each, description 50, street 60,
                                // number 10, complement 60, postal code 10 with masks stripped,
                                // district and city 60 each, state 2, giving 352 columns when no
                                // value overflows its width.
                                lineEndereco = cliente.ClienteId.ToString().Trim().PadRight(20)
                                       + cliente.Codigo.Trim().PadRight(20)
                                       + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(endereco.Descricao) ? " " : endereco.Descricao.Trim()).PadRight(50)
                                       + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(endereco.Logradouro) ? " " : endereco.Logradouro.Trim()).PadRight(60)
                                       + (string.IsNullOrWhiteSpace(endereco.Numero) ? " " : endereco.Numero.Trim()).PadRight(10)
                                       + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(endereco.Complemento) ? " " : endereco.Complemento.Trim()).PadRight(60)
                                       + Texto.RemoveMascaras(string.IsNullOrWhiteSpace(endereco.Cep) ? " " : endereco.Cep.Trim()).PadRight(10)
                                       + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(endereco.Bairro) ? " " : endereco.Bairro.Trim()).PadRight(60)
                                       + Texto.TrocaCaracteresEspeciaisCompleto(string.IsNullOrWhiteSpace(endereco.Municipio) ? " " : endereco.Municipio.Trim()).PadRight(60)
                                       + (string.IsNullOrWhiteSpace(endereco.Uf.ToString()) ? " " : endereco.Uf.ToString().Trim()).PadRight(2);

                                var exportacaoEndereso = new ExportacaoPdvRemessa()
                                {
                                    NomeArquivo = "INTEGRADOR_FINANCEIRO",
                                    NumeroPdv = pdv.PdvFinanceiroId,
                                    Operacao = controle.Operacao,
                                    Tabela = EnumTabela.ForCliEndereco,
                                    Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : lineEndereco
                                };
                                exportacoes.Add(exportacaoEndereso);
                            }

                            
                        }

                    }
                    catch (Exception e)
                    {
                        // The original exception is replaced; only its message survives, after the
                        // client's id and code.
                        throw new Exception($"Dificuldade ao tentar exportar clienteId: {cliente.ClienteId} - Código: {cliente.Codigo}\n\n{ e.Message }");
                    }
                    
                }
            }

            // The caller receives every record built, for all controls and PDVs, as one list.
            return exportacoes;
        }
    }
}
