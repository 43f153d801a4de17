/*
 * Specification treating Cpf as optional. A missing VendaDestinatario or an empty Cpf returns
 * true, and any other value, whitespace included, must satisfy CpfValidation.ValidarCpf.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Domain.Specification.Vendas.Destinatarios
{
    public class VendaDestinatarioPodePossuirCpfValidoSpecification : ISpecification<VendaDestinatario>
    {
        public bool IsSatisfiedBy(VendaDestinatario vendaDestinatario)
        {
            if (vendaDestinatario == null || String.IsNullOrEmpty(vendaDestinatario.Cpf))
                return true;

            return CpfValidation.ValidarCpf(vendaDestinatario.Cpf);
        }
    }
}
