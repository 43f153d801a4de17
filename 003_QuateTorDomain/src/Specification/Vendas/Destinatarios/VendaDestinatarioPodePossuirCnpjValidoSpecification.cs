/*
 * Specification treating Cnpj as optional. A null VendaDestinatario or an empty Cnpj passes, and
 * any other value, whitespace-only included, must satisfy CnpjValidation.ValidarCnpj.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Domain.Specification.Vendas.Destinatarios
{
    public class VendaDestinatarioPodePossuirCnpjValidoSpecification : ISpecification<VendaDestinatario>
    {
        public bool IsSatisfiedBy(VendaDestinatario vendaDestinatario)
        {
            if (vendaDestinatario == null || String.IsNullOrEmpty(vendaDestinatario.Cnpj))
                return true;

            return CnpjValidation.ValidarCnpj(vendaDestinatario.Cnpj);
        }
    }
}
