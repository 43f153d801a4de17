/*
 * Gives the FrmCadastro base form the company list, a new record, and the save and delete calls.
 * Gravar tells new records from existing ones by key: a positive EmpresaId is updated with its
 * change date, and anything else is inserted, with the insert's validation result returned.
 */
using System;
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// Companies of the PDV: a new one also gets its PDV configuration rows (IEmpresaService.Incluir).
    /// </summary>
    public class FrmEmpresa : FrmCadastro<Empresa>
    {
        private readonly IEmpresaService _empresaService = CompositionRoot.Resolve<IEmpresaService>();

        public FrmEmpresa() : base("Cadastro de Empresa")
        {
        }

        protected override IEnumerable<Empresa> ObterRegistros()
        {
            return _empresaService.ObterTodos();
        }

        protected override Empresa NovoRegistro()
        {
            // A new company starts active and stamped with the current time.
            return new Empresa { Ativo = true, DataCadastro = DateTime.Now };
        }

        protected override ValidationResult Gravar(Empresa empresa)
        {
            if (empresa.EmpresaId > 0)
            {
                empresa.DataAlteracao = DateTime.Now;
                _empresaService.Alterar(empresa);
                // Updates return no validation result; only inserts report one.
                return null;
            }
            return _empresaService.Incluir(empresa).ValidationResult;
        }

        protected override void Apagar(Empresa empresa)
        {
            _empresaService.Excluir(empresa.EmpresaId);
        }
    }
}
