/*
 * Validates and stores cash-flow movements (opening, withdrawal, top-up and closing) and exposes
 * read queries over them. Each write method stamps the movement type and runs the general
 * FluxoCaixaAptoParaInclusaoValidation. Only when that passes does it run the type-specific
 * validation, and the record is stored only when both pass. The result of the last validation run
 * is written back to the entity's ValidationResult so callers can inspect it. The batch methods
 * validate every item before storing any, so one failing item blocks the whole batch, while read
 * methods forward to IFluxoCaixaRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.FluxosCaixa.AbrirCaixa;
using QuateTor.Domain.Validation.FluxosCaixa.FecharCaixa;
using QuateTor.Domain.Validation.FluxosCaixa.FluxosCaixa;
using QuateTor.Domain.Validation.FluxosCaixa.Sangrias;
using QuateTor.Domain.Validation.FluxosCaixa.Suprimento;
using QuateTor.Domain.ValueObjects.Calculos.FluxosCaixa.FluxosCaixa;

namespace QuateTor.Domain.Services.Pdvs
{
    public class FluxoCaixaService : IFluxoCaixaService
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;
        private readonly IFormaPagamentoRepository _formaPagamentoRepository;
        private readonly IOperadorRepository _operadorRepository; 

        public FluxoCaixaService(IFluxoCaixaRepository fluxoCaixaRepository, IFormaPagamentoRepository formaPagamentoRepository, IOperadorRepository operadorRepository)
        {
            _fluxoCaixaRepository        = fluxoCaixaRepository;
            _formaPagamentoRepository    = formaPagamentoRepository;
            _operadorRepository          = operadorRepository;
        }

        /// <summary>
        /// Type and payment-form id 1 are set before validating so the validators see them, and
        /// FormaPagamento must be non-null or the assignment throws. If the general check fails,
        /// the opening-specific check is skipped and the general result is what ends up in
        /// ValidationResult.
        /// </summary>
        public FluxoCaixa AbirCaixa(FluxoCaixa fluxoCaixa)
        {
            fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Abertura;
            fluxoCaixa.FormaPagamento.FormaPagamentoId = 1;

            var validacao = new FluxoCaixaAptoParaInclusaoValidation(_formaPagamentoRepository, _operadorRepository).Validate(fluxoCaixa);
            if (validacao.IsValid == true)
            {
                validacao = new AbrirCaixaAptoParaInclusaoValidation(_fluxoCaixaRepository).Validate(fluxoCaixa);

                if (validacao.IsValid.Equals(true))
                {
                    _fluxoCaixaRepository.Incluir(fluxoCaixa);
                }
            }
            fluxoCaixa.ValidationResult = validacao;
            return fluxoCaixa;
        }

        /// <summary>
        /// All-or-nothing withdrawal: the first pass validates items in order and stops at the
        /// first failure, and the second pass stores every item only if none failed. For three
        /// items where the second fails its withdrawal check, the first keeps its valid result, the
        /// second gets the failing result, the third is never examined and nothing is stored. An
        /// empty sequence stores nothing and is returned as is.
        /// </summary>
        public IEnumerable<FluxoCaixa> FazerSangriaCaixa(IEnumerable<FluxoCaixa> fluxosCaixa)
        {
            var validacao = true;

            // The input is enumerated twice, so the type and ValidationResult set here carry over
            // to the second pass and to the return value only when the sequence yields the same
            // objects each time, as a list does.
            foreach (var fluxoCaixa in fluxosCaixa)
            {
                fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Sangria;
                var validationResult = new FluxoCaixaAptoParaInclusaoValidation(_formaPagamentoRepository, _operadorRepository).Validate(fluxoCaixa);
                fluxoCaixa.ValidationResult = validationResult;

                if (validationResult.IsValid == true)
                {
                    // The withdrawal-specific check runs only after the general one passes; on
                    // success the item keeps the general result and the loop moves on to the next
                    // item.
                    var validationResult1 = new SangriaAptoParaInclusaoValidation(_fluxoCaixaRepository).Validate(fluxoCaixa);

                    if (validationResult1.IsValid == false)
                    {
                        validacao = false;
                        fluxoCaixa.ValidationResult = validationResult1;
                        break;
                    }

                    continue;
                }

                fluxoCaixa.ValidationResult = validationResult;
                validacao = false;
                break;
            }

            if (validacao == true)
            {
                foreach (var fluxoCaixa in fluxosCaixa)
                {
                    fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Sangria;
                    _fluxoCaixaRepository.Incluir(fluxoCaixa);
                }
            }

            return fluxosCaixa;
        }

        /// <summary>
        /// Same flow as opening a cash register but with the top-up type and its own validation;
        /// payment form id 1 is forced before validating.
        /// </summary>
        public FluxoCaixa FazerSuprimentoCaixa(FluxoCaixa fluxoCaixa)
        {
            fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Suprimento;
            fluxoCaixa.FormaPagamento.FormaPagamentoId = 1;

            var validacao = new FluxoCaixaAptoParaInclusaoValidation(_formaPagamentoRepository, _operadorRepository).Validate(fluxoCaixa);
            if (validacao.IsValid == true)
            {
                validacao = new SuprimentoAptoParaInclusaoValidation(_fluxoCaixaRepository).Validate(fluxoCaixa);

                if (validacao.IsValid.Equals(true))
                {
                    _fluxoCaixaRepository.Incluir(fluxoCaixa);
                }
            }

            fluxoCaixa.ValidationResult = validacao;
            return fluxoCaixa;
        }

        /// <summary>
        /// Closing uses the same all-or-nothing two-pass scheme as withdrawal, with
        /// FecharCaixaAptoParaInclusaoValidation as the type-specific check; the first invalid item
        /// stops validation and no item is stored.
        /// </summary>
        public IEnumerable<FluxoCaixa> FecharCaixa(IEnumerable<FluxoCaixa> fluxosCaixa)
        {
            var validacao = true;

            foreach (var fluxoCaixa in fluxosCaixa)
            {
                fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Fechamento;
                var validationResult = new FluxoCaixaAptoParaInclusaoValidation(_formaPagamentoRepository, _operadorRepository).Validate(fluxoCaixa);
                fluxoCaixa.ValidationResult = validationResult;

                if (validationResult.IsValid == true)
                {
                    var validationResult1 = new FecharCaixaAptoParaInclusaoValidation(_fluxoCaixaRepository).Validate(fluxoCaixa);

                    if (validationResult1.IsValid == false)
                    {
                        validacao = false;
                        fluxoCaixa.ValidationResult = validationResult1;
                        break;
                    }

                    continue;
                }

                fluxoCaixa.ValidationResult = validationResult;
                validacao = false;
                break;
            }

            if (validacao == true)
            {
                foreach (var fluxoCaixa in fluxosCaixa)
                {
                    fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.Fechamento;
                    _fluxoCaixaRepository.Incluir(fluxoCaixa);
                }
            }

            return fluxosCaixa;
        }

        public bool ExisteCaixaAberto()
        {
            return _fluxoCaixaRepository.ExisteCaixaAberto();
        }

        public bool ExisteMovimentoPendente()
        {
            return _fluxoCaixaRepository.ExisteMovimentoPendente();
        }

        public IEnumerable<FluxoCaixa> ObterPorData(DateTime data)
        {
            return _fluxoCaixaRepository.ObterPorData(data);
        }

        public FluxoCaixa ObterPorId(long fluxoCaixaId)
        {
            return _fluxoCaixaRepository.ObterPorId(fluxoCaixaId);
        }

        public IEnumerable<FluxoCaixa> ObterPorFechamentoId(long fechamentoId)
        {
            return _fluxoCaixaRepository.ObterPorFechamentoId(fechamentoId);
        }

        public IEnumerable<FluxoCaixa> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            return _fluxoCaixaRepository.ObterPorPeriodo(dataInicial, dataFinal);
        }

        public IEnumerable<FluxoCaixa> ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa tipoFluxoCaixa)
        {
            return _fluxoCaixaRepository.ObterPorTipoFluxoCaixa(tipoFluxoCaixa);
        }

        public IEnumerable<FluxoCaixa> ObterTodos()
        {
            return _fluxoCaixaRepository.ObterTodos();
        }

        public IEnumerable<FluxoCaixa> ObterFluxoCaixaNaoUtilizadoNoFechamento()
        {
            return _fluxoCaixaRepository.ObterFluxoCaixaNaoUtilizadoNoFechamento();
        }

        /// <summary>
        /// Materialises the unclosed movements, groups them by payment form, type and FluxoCaixaId,
        /// and sums Valor per group into new FluxoCaixa objects that carry only those four fields.
        /// Because the id is part of the key, two rows merge only when they share the id as well as
        /// form and type. The result is a deferred Select, evaluated when the caller enumerates it.
        /// </summary>
        public IEnumerable<FluxoCaixa> ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamentoETipoFluxoCaixa()
        {
            return _fluxoCaixaRepository.ObterFluxoCaixaNaoUtilizadoNoFechamento().ToList()
                .GroupBy(g => new { g.FormaPagamento, g.TipoFluxoCaixa, g.FluxoCaixaId })
                .Select(i => new FluxoCaixa { FluxoCaixaId = i.Key.FluxoCaixaId, FormaPagamento = i.Key.FormaPagamento, TipoFluxoCaixa = i.Key.TipoFluxoCaixa, Valor = i.Sum(s => s.Valor) });
        }
    }
}
