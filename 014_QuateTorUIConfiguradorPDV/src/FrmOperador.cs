/*
 * Gives the FrmCadastro base form the operators of the company selected in FrmMain, a new operator
 * tied to that company, and the save and delete calls. Gravar updates a record with a positive
 * OperadorId and returns nothing; otherwise it inserts the record and returns the ValidationResult
 * the insert leaves on the operator.
 */
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// Operators of the selected company, who log in to the PDV and to this program.
    /// </summary>
    public class FrmOperador : FrmCadastro<Operador>
    {
        private readonly IOperadorService _operadorService = CompositionRoot.Resolve<IOperadorService>();

        public FrmOperador() : base("Cadastro de Operador")
        {
        }

        protected override IEnumerable<Operador> ObterRegistros()
        {
            return _operadorService.ObterTodosPorEmpresa(FrmMain.empresaSelecionada.EmpresaId);
        }

        protected override Operador NovoRegistro()
        {
            // New operators start active, of the plain operator type, in the selected company.
            return new Operador { Ativo = true, Empresa = FrmMain.empresaSelecionada, TipoOperador = EnumTipoOperador.Operador };
        }

        protected override ValidationResult Gravar(Operador operador)
        {
            if (operador.OperadorId > 0)
            {
                _operadorService.Alterar(operador);
                return null;
            }
            _operadorService.Incluir(operador);
            // The result is read from the entity after Incluir, since the call's return value is
            // not used.
            return operador.ValidationResult;
        }

        protected override void Apagar(Operador operador)
        {
            _operadorService.Excluir(operador.OperadorId);
        }
    }
}
