/*
 * Applies a batch of operator records received from the PDV integration to the local operator
 * store. Importar runs its steps in a fixed order: a company check on inserted records, a full
 * wipe when a DeleteAll record is present, inserts, updates, then deletes by id. Record text is
 * decoded by fixed column positions into Operador objects, which ValidaOperadores splits into
 * valid and invalid. Valid ones are saved through IOperadorService with their company resolved
 * through IEmpresaService, and invalid ones collect in OperadoresInvalidos. Any exception stops
 * the steps that follow.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Operadores
{
    public class ImportarOperador
    {
        private readonly IOperadorService _operadorService;
        private readonly IEmpresaService _empresaService;
        /// <summary>
        /// Stays null until some batch yields an invalid operator and is never cleared, so repeated
        /// Importar calls on one instance keep adding to it.
        /// </summary>
        public List<Operador> OperadoresInvalidos { get; private set; }
        public ImportarOperador(IOperadorService operadorService, IEmpresaService empresaService)
        {
            _operadorService = operadorService;
            _empresaService = empresaService;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            VerificarSeEmpresaIdFinanceiroEhIgualEmpresaCodigoPdv(ExportacaoPdvRemessas);

            // The wipe runs before inserts and updates, so a batch holding a DeleteAll record ends
            // with only the operators that batch inserts or updates.
            ExcluirTodosOperadores(ExportacaoPdvRemessas);

            IncluirOperador(ExportacaoPdvRemessas);

            AlterarOperador(ExportacaoPdvRemessas);

            ExcluirOperador(ExportacaoPdvRemessas);
        }

        public void VerificarSeEmpresaIdFinanceiroEhIgualEmpresaCodigoPdv(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // ObterOperadores yields lazily, so Count and FirstOrDefault each decode the records
            // again.
            var operadores = ObterOperadores(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));
            if (operadores.Count() == 0)
            {
                return;
            }

            // Only the first inserted record's company code is used, and every stored company must
            // equal it; a single mismatch throws.
            string empresaId = operadores.FirstOrDefault().Empresa.Codigo;

            foreach (var item in _empresaService.ObterTodos())
            {
                if (item.Codigo != empresaId)
                {
                    throw new Exception($"Empresa cadastrado no sistema financeiro como id={empresaId},\nEmpresa cadastrada no PDV id = {item.Codigo}");
                }
            }
        }

        private void IncluirOperador(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var operadores = ObterOperadores(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert)); ;

            // Only the records that pass validation are inserted.
            var validaOperadores = new ValidaOperadores(operadores);

            if (validaOperadores.OperadoresValidos.Count() > 0)
            {
                foreach (var operador in validaOperadores.OperadoresValidos)
                {
                    var codigoEmpresa = operador.Empresa.Codigo;

                    // The placeholder company holding just the code is replaced by the stored
                    // company, so Incluir receives the full entity.
                    operador.Empresa = _empresaService.ObterPorCodigo(codigoEmpresa);

                    if (operador.Empresa == null)
                    {
                        throw new Exception($"Empresa cadastrado no sistema financeiro como id={codigoEmpresa},\nEmpresa cadastrada no PDV id = {_empresaService.ObterTodos().FirstOrDefault()?.Codigo}");
                    }

                    _operadorService.Incluir(operador);
                }
            }

            // Records that failed validation are not saved but kept in OperadoresInvalidos.
            PreencheOperadoresInvalidos(validaOperadores.OperadoresInvalidos);
        }

        private void AlterarOperador(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var operadores = ObterOperadores(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));

            var validaOperadores = new ValidaOperadores(operadores);

            if (validaOperadores.OperadoresValidos.Count() > 0)
            {
                foreach (var operador in validaOperadores.OperadoresValidos)
                {
                    operador.Empresa = _empresaService.ObterPorCodigo(operador.Empresa.Codigo);

                    // The lookup pairs the operator code with the resolved company's id, so the
                    // same code under another company is a different operator.
                    var operadorBd = _operadorService.ObterPorCodigo(operador.Codigo, operador.Empresa.EmpresaId);

                    if (operadorBd == null)
                    {
                        // An update for an operator that is not stored yet becomes an insert.
                        _operadorService.Incluir(operador);
                        continue;
                    }

                    // Copying the stored id makes Alterar target the existing operator.
                    operador.OperadorId = operadorBd.OperadorId;

                    _operadorService.Alterar(operador);
                }
            }

            PreencheOperadoresInvalidos(validaOperadores.OperadoresInvalidos);
        }

        private void ExcluirOperador(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Delete lines carry only the trimmed code, the ERP's id, which is also the stored
            // operator's id.
            var operadores = ObterOperadoresParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (operadores.Count() > 0)
            {
                foreach (var operador in operadores)
                {
                    _operadorService.Excluir(operador.OperadorId);
                }
            }
        }

        private void ExcluirTodosOperadores(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // One matching DeleteAll record is enough to clear everything; DeleteAll records for
            // other tables are ignored here.
            var operador = ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.OperadorVendedor);

            if (operador != null)
            {
                _operadorService.ExcluirTodos();
            }
        }

        private void PreencheOperadoresInvalidos(IEnumerable<Operador> balancas)
        {
            if (balancas.Count() == 0)
            {
                return;
            }

            if (OperadoresInvalidos == null || OperadoresInvalidos.Count() == 0)
            {
                OperadoresInvalidos = balancas.ToList();
                return;
            }

            foreach (var balanca in balancas)
            {
                OperadoresInvalidos.Add(balanca);
            }
        }

        private IEnumerable<Operador> ObterOperadores(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var item in ExportacaoPdvRemessas)
            {
                // Fixed columns: company 0–3, code 4–7, name 8–57, CPF 58–68, login 69–88,
                // password 89–113, type at 114 and active flag at 115, each trimmed; text shorter
                // than 116 characters makes Substring throw. The type parses case-insensitively,
                // and an unknown value leaves the enum default.
                Enum.TryParse(item.Texto.Substring(114, 1).Trim(), true, out EnumTipoOperador tipoOperador);

                // Only "1" in column 115 marks the operator active; a space or any other character
                // makes it inactive.
                yield return new Operador
                {
                    Empresa = new Empresa
                    {
                        Codigo = item.Texto.Substring(0, 4).Trim(),
                    },
                    Codigo = item.Texto.Substring(4, 4).Trim(),
                    Nome = item.Texto.Substring(8, 50).Trim(),
                    Cpf = item.Texto.Substring(58, 11).Trim(),
                    Login = item.Texto.Substring(69, 20).Trim(),
                    Senha = item.Texto.Substring(89, 25).Trim(),
                    TipoOperador = tipoOperador,
                    Ativo = item.Texto.Substring(115,1).Trim().Equals("1") ? true : false,
                };
            }
        }

        private IEnumerable<Operador> ObterOperadoresParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var item in ExportacaoPdvRemessas)
            {
                // The whole trimmed text serves as both id and code; non-numeric text makes
                // int.Parse throw a FormatException.
                yield return new Operador
                {
                    OperadorId = int.Parse(item.Texto.Trim()),
                    Codigo = item.Texto.Trim(),
                };
            }
        }
    }
}
