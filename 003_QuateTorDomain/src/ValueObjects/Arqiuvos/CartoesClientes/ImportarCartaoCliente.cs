/*
 * Applies card records received from terminals through ICartaoClienteService and resolves each
 * card's bank account through IBancoContaService. Importar first wipes every card if the batch has
 * a DeleteAll record for the card table, then runs inserts, updates and deletes. Insert and update
 * records are parsed from a fixed-width layout holding the card and a nested account, and their
 * company is remapped. ValidarCartaoCliente then splits them, and invalid cards accumulate in
 * CartoesInvalidos. A card is written only when its account already exists locally, so cards whose
 * account is not stored are skipped.
 */
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.CartoesClientes
{
    public class ImportarCartaoCliente
    {
        private readonly ICartaoClienteService _cartaoClienteService;
        private readonly IBancoContaService _bancoContaService;
        private readonly Empresa _empresa;

        /// <summary>
        /// Stays null until a step reports an invalid card, and then holds the invalid cards from
        /// both the insert and the update steps.
        /// </summary>
        public List<CartaoCliente> CartoesInvalidos { get; private set; }

        public ImportarCartaoCliente(ICartaoClienteService cartaoClienteService, IBancoContaService bancoContaService, Empresa empresa)
        {
            _cartaoClienteService = cartaoClienteService;
            _bancoContaService = bancoContaService;
            _empresa = empresa;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // The wipe runs before the inserts, so in a batch that carries DeleteAll the inserts
            // of that same batch rebuild the card table.
            ExcluirTodosCartoesClientes(ExportacaoPdvRemessas);
            IncluirCartaoCliente(ExportacaoPdvRemessas);
            AlterarCartaoCliente(ExportacaoPdvRemessas);
            ExcluirCartaoCliente(ExportacaoPdvRemessas);
        }

        private void IncluirCartaoCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // ToList materializes the lazy parser so the remap and the validation touch the same
            // card objects.
            var cartaoClientes = ObterCartoesClientes(
                                                ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert))
                                                .ToList();

            cartaoClientes.ForEach(x => 
            {
                // Same remap as for bank accounts, applied to the nested account: with Codigo "12"
                // and EmpresaId 5, a company of 12 becomes 5 and any other company becomes 12.
                x.Conta.EmpresaId = (x.Conta.EmpresaId == int.Parse(_empresa.Codigo))
                    ? _empresa.EmpresaId
                    : int.Parse(_empresa.Codigo);
            });

            var cartoesValidos = new ValidarCartaoCliente(cartaoClientes);

            // Only records that pass validation are walked; invalid ones are reported separately.
            if (cartoesValidos.CartoesClientesValidos.Count() > 0)
            {
                foreach (var cartao in cartoesValidos.CartoesClientesValidos)
                {
                    // The parsed account serves only as a lookup key made of company, bank,
                    // agency, account and account digit.
                    var conta = _bancoContaService.ObterPorEmpresaBancoAgenciaConta(cartao.Conta.EmpresaId,
                                                                                            cartao.Conta.BancoCodigo,
                                                                                            cartao.Conta.AgenciaCodigo,
                                                                                            cartao.Conta.ContaCodigo,
                                                                                            cartao.Conta.ContaDigito);

                    // A card whose account is not found is dropped silently and is not added to
                    // the invalid list.
                    if (conta != null)
                    {
                        // The parsed account is replaced by the stored one, so the saved card
                        // references the existing account.
                        cartao.Conta = conta;

                        // Any stored card with the same id is deleted and the record is then
                        // inserted, so an insert acts as a replace.
                        var cartaoConsultado = _cartaoClienteService.ObterPorId(cartao.CartaoClienteId);

                        if (cartaoConsultado != null)
                            _cartaoClienteService.Excluir(cartaoConsultado.CartaoClienteId);

                        _cartaoClienteService.Incluir(cartao);
                    }
                }
            }

            PreencheBalancasInvalidos(cartoesValidos.CartoesClientesInvalidos);
        }

        private void AlterarCartaoCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var cartaoClientes = ObterCartoesClientes(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update)).ToList();

            cartaoClientes.ForEach(x =>
            {
                x.Conta.EmpresaId = (x.Conta.EmpresaId == int.Parse(_empresa.Codigo))
                    ? _empresa.EmpresaId
                    : int.Parse(_empresa.Codigo);
            });

            var cartoesValidos = new ValidarCartaoCliente(cartaoClientes);

            if (cartoesValidos.CartoesClientesValidos.Count() > 0)
            {
                foreach (var cartao in cartoesValidos.CartoesClientesValidos)
                {
                    var conta = _bancoContaService.ObterPorEmpresaBancoAgenciaConta(cartao.Conta.EmpresaId,
                                                                                    cartao.Conta.BancoCodigo,
                                                                                    cartao.Conta.AgenciaCodigo,
                                                                                    cartao.Conta.ContaCodigo,
                                                                                    cartao.Conta.ContaDigito);

                    // Applied only when the account exists with a positive id. Nothing here checks
                    // that the card itself exists before Alterar is called.
                    if (conta != null && conta.BancoContaId > 0)
                    {
                        cartao.Conta = conta;

                        _cartaoClienteService.Alterar(cartao);
                    }
                }
            }

            PreencheBalancasInvalidos(cartoesValidos.CartoesClientesInvalidos);
        }

        private void ExcluirCartaoCliente(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var cartoesParaExclusao = ObterCartoesClientesParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (cartoesParaExclusao.Count() > 0)
            {
                // Count() and the loop each enumerate the lazy parser, so every id is parsed
                // twice. Non-numeric text throws FormatException.
                foreach (var cartao in cartoesParaExclusao)
                    _cartaoClienteService.Excluir(cartao.CartaoClienteId);
            }
        }

        private void ExcluirTodosCartoesClientes(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Only the first DeleteAll record tagged with EnumTabela.CartaoCliente triggers the
            // wipe; further ones change nothing.
            var controleExclusao = ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.CartaoCliente);

            if (controleExclusao != null)
                _cartaoClienteService.ExcluirTodos();
        }

        /// <summary>
        /// Empty input leaves the list untouched, so it may stay null. A null or empty list is
        /// replaced by a copy of the input; otherwise the input is appended.
        /// </summary>
        private void PreencheBalancasInvalidos(IEnumerable<CartaoCliente> cartaoCliente)
        {
            if (cartaoCliente.Count() == 0) { return; }

            if (CartoesInvalidos == null || CartoesInvalidos.Count() == 0)
                CartoesInvalidos = cartaoCliente.ToList();
            else
                foreach (var item in cartaoCliente)
                    CartoesInvalidos.Add(item);
        }

        /// <summary>
        /// Reads fixed columns: card id 0-3, company 4-7, bank 8-17, agency 18-27, agency digit 28,
        /// account 29-38, account digit 39, description 40-69, receipt type 70-71, card type 72-73,
        /// active flag 74 and installments 75-77. The text needs at least 78 characters or
        /// Substring throws.
        /// </summary>
        private IEnumerable<CartaoCliente> ObterCartoesClientes(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var ExportacaoPdvRemessa in ExportacaoPdvRemessas)
            {
                EnumCartaoClienteTipoRecebimento tipoRecenimento;

                EnumCartaoClienteTipoCartao tipoCartao;

                // TryParse ignores case and accepts either a member name or a numeric string. On
                // failure the out value stays at the enum default, 0, and the record is still
                // built.
                Enum.TryParse<EnumCartaoClienteTipoRecebimento>(ExportacaoPdvRemessa.Texto.Substring(70, 2).Trim(), true, out tipoRecenimento);
                Enum.TryParse<EnumCartaoClienteTipoCartao>(ExportacaoPdvRemessa.Texto.Substring(72, 2).Trim(), true, out tipoCartao);

                yield return new CartaoCliente()
                {
                    CartaoClienteId = int.Parse(ExportacaoPdvRemessa.Texto.Substring(0, 4).Trim()),
                    Conta = new BancoConta
                    {
                        EmpresaId = int.Parse(ExportacaoPdvRemessa.Texto.Substring(4, 4).Trim()),
                        BancoCodigo = ExportacaoPdvRemessa.Texto.Substring(8, 10).Trim(),
                        AgenciaCodigo = ExportacaoPdvRemessa.Texto.Substring(18, 10).Trim(),
                        AgenciaDigito = ExportacaoPdvRemessa.Texto.Substring(28, 1).Trim(),
                        ContaCodigo = ExportacaoPdvRemessa.Texto.Substring(29, 10).Trim(),
                        ContaDigito = ExportacaoPdvRemessa.Texto.Substring(39, 1).Trim(),
                        Ativo = true
                    },
                    Descricao = ExportacaoPdvRemessa.Texto.Substring(40, 30).Trim(),
                    TipoRecebimento = tipoRecenimento,
                    TipoCartao = tipoCartao,
                    Ativo = ExportacaoPdvRemessa.Texto.Substring(74, 1).Equals("1") ? true : false,
                    QuantidadeParcelasLiberadas = int.Parse(ExportacaoPdvRemessa.Texto.Substring(75, 3).Trim())
                };
            }
        }

        private IEnumerable<CartaoCliente> ObterCartoesClientesParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var ExportacaoPdvRemessa in ExportacaoPdvRemessas)
            {
                // The whole trimmed text of a delete record is parsed as the card id.
                yield return new CartaoCliente()
                {
                    CartaoClienteId = int.Parse(ExportacaoPdvRemessa.Texto.Trim())
                };
            }
        }
    }
}
