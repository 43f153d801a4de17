/*
 * Applies bank account records received from terminals to the store through IBancoContaService.
 * Importar runs its steps in a fixed order: the wipe step, then inserts, updates and deletes, and
 * each step filters the records by operation. Insert and update records are parsed from the
 * fixed-width layout written by ExportacaoBancoConta. Their company id is then remapped to the
 * local company, and ValidaBancoConta splits them into valid and invalid. Invalid records from
 * both steps accumulate in BancoContaInvalidos. Delete records carry only an account id, which is
 * passed to Desativar.
 */
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.BancoContas
{
    public class ImportarBancoConta
    {
        private readonly IBancoContaService _bancoContaService;
        private readonly Empresa _empresa;

        /// <summary>
        /// Stays null until a step reports an invalid record, and then holds the invalid records
        /// from both the insert and the update steps.
        /// </summary>
        public List<BancoConta> BancoContaInvalidos { get; private set; }

        public ImportarBancoConta(IBancoContaService bancoContaService, Empresa empresa)
        {
            _bancoContaService = bancoContaService;
            _empresa = empresa;
        }

        /// <summary>
        /// Each step filters the input again, so the sequence is enumerated several times and must
        /// yield the same records each time.
        /// </summary>
        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            ExcluirTodasBancoContas(ExportacaoPdvRemessas);
            IncluirBancoConta(ExportacaoPdvRemessas);
            AlterarBancoConta(ExportacaoPdvRemessas);
            ExcluirBancoConta(ExportacaoPdvRemessas);
        }

        private void IncluirBancoConta(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // ToList forces the lazy parser so that the remap below and the validation work on the
            // same objects. Without it, each enumeration would build new instances.
            var bancoContas = ObterBancoContas(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert)).ToList();

            bancoContas.ForEach(x => {
                // A record whose company equals the numeric code of the local company gets the
                // local EmpresaId, and any other record gets the code itself. With Codigo "12" and
                // EmpresaId 5, a record with 12 becomes 5 and a record with 3 becomes 12.
                // int.Parse throws if Codigo is not numeric.
                x.EmpresaId = (x.EmpresaId == int.Parse(_empresa.Codigo))
                    ? _empresa.EmpresaId
                    : int.Parse(_empresa.Codigo);
            });

            var bancosContasValidos = new ValidaBancoConta(bancoContas);

            // When at least one record is valid, only the valid records are written.
            if (bancosContasValidos.BancoContasValidos.Count() > 0)
            {
                foreach (var bancoConta in bancosContasValidos.BancoContasValidos)
                {
                    // The existing account is looked up by company, bank, agency, account and
                    // account digit. The agency digit is not part of this key.
                    var conta = _bancoContaService.ObterPorEmpresaBancoAgenciaConta(bancoConta.EmpresaId,
                                                                                    bancoConta.BancoCodigo,
                                                                                    bancoConta.AgenciaCodigo,
                                                                                    bancoConta.ContaCodigo,
                                                                                    bancoConta.ContaDigito);

                    // If the account already exists, its id is reused and the record is updated,
                    // so a repeated insert does not create a duplicate. Otherwise the account is
                    // inserted.
                    if (conta != null)
                    {
                        bancoConta.BancoContaId = conta.BancoContaId;

                        _bancoContaService.Alterar(bancoConta);
                    }
                    else
                    {
                        _bancoContaService.Incluir(bancoConta);
                    }
                }
            }

            // Invalid records are collected even when no record was valid.
            PreencheBancoContasInvalidos(bancosContasValidos.BancoContasInvalidos);
        }

        private void AlterarBancoConta(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var bancoContas = ObterBancoContas(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update)).ToList();

            bancoContas.ForEach(x =>
            {
                x.EmpresaId = (x.EmpresaId == int.Parse(_empresa.Codigo))
                    ? _empresa.EmpresaId
                    : int.Parse(_empresa.Codigo);
            });

            var bancosContasValidos = new ValidaBancoConta(bancoContas);

            if (bancosContasValidos.BancoContasValidos.Count() > 0)
            {
                foreach (var bancoConta in bancosContasValidos.BancoContasValidos)
                {
                    var conta = _bancoContaService.ObterPorEmpresaBancoAgenciaConta(bancoConta.EmpresaId,
                                                                                    bancoConta.BancoCodigo,
                                                                                    bancoConta.AgenciaCodigo,
                                                                                    bancoConta.ContaCodigo,
                                                                                    bancoConta.ContaDigito);

                    // An update is applied only to an existing account with a positive id. An
                    // unmatched update is dropped; it is neither inserted nor reported as invalid.
                    if (conta != null && conta.BancoContaId > 0)
                    {
                        bancoConta.BancoContaId = conta.BancoContaId;

                        _bancoContaService.Alterar(bancoConta);
                    }
                }
            }

            PreencheBancoContasInvalidos(bancosContasValidos.BancoContasInvalidos);
        }

        private void ExcluirBancoConta(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var bancoContaParaExclusao = ObterBancoContasParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (bancoContaParaExclusao.Count() > 0)
            {
                // Count() and the loop each enumerate the lazy parser, so every id is parsed
                // twice. Non-numeric text throws FormatException.
                foreach (var bancoConta in bancoContaParaExclusao)
                    _bancoContaService.Desativar(bancoConta.BancoContaId);
            }
        }

        private void ExcluirTodasBancoContas(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
        }

        /// <summary>
        /// Empty input leaves the list untouched, so it may stay null. A null or empty list is
        /// replaced by a copy of the input; otherwise the input is appended.
        /// </summary>
        private void PreencheBancoContasInvalidos(IEnumerable<BancoConta> bancoContas)
        {
            if (bancoContas.Count() == 0) { return; }

            if (BancoContaInvalidos == null || BancoContaInvalidos.Count() == 0)
                BancoContaInvalidos = bancoContas.ToList();
            else
                foreach (var item in bancoContas)
                    BancoContaInvalidos.Add(item);
        }

        /// <summary>
        /// Reads fixed columns: company 0-3, bank 4-13, agency 14-23, agency digit 24, account
        /// 25-34, account digit 35 and active flag 36. Substring throws if Texto is shorter than 37
        /// characters. Parsing is lazy and runs again on each enumeration.
        /// </summary>
        private IEnumerable<BancoConta> ObterBancoContas(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var ExportacaoPdvRemessa in ExportacaoPdvRemessas)
            {
                yield return new BancoConta()
                {
                    EmpresaId = int.Parse(ExportacaoPdvRemessa.Texto.Substring(0, 4).Trim()),
                    BancoCodigo = ExportacaoPdvRemessa.Texto.Substring(4, 10).Trim(),
                    AgenciaCodigo = ExportacaoPdvRemessa.Texto.Substring(14, 10).Trim(),
                    AgenciaDigito = ExportacaoPdvRemessa.Texto.Substring(24, 1).Trim(),
                    ContaCodigo = ExportacaoPdvRemessa.Texto.Substring(25, 10).Trim(),
                    ContaDigito = ExportacaoPdvRemessa.Texto.Substring(35, 1).Trim(),
                    Ativo = (ExportacaoPdvRemessa.Texto.Substring(36, 1).Equals("1") ? true : false)
                };
            }
        }

        /// <summary>
        /// The whole trimmed text of a delete record is parsed as the account id.
        /// </summary>
        private IEnumerable<BancoConta> ObterBancoContasParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var ExportacaoPdvRemessa in ExportacaoPdvRemessas)
            {
                yield return new BancoConta()
                {
                    BancoContaId = int.Parse(ExportacaoPdvRemessa.Texto.Trim())
                };
            }
        }
    }
}
