/*
 * Commercial signature record with a registration time, two CNPJ fields and the signature text.
 */
using System;

namespace QuateTor.Domain.Entities.Geral
{
    public class AssinaturaComercial
    {
        public int assinaturaComercialId { get; set; }
        public DateTime dataHoraCadastro { get; set; }
        public string zenrorenCnpj { get; set; }
        public string clienteCnpj { get; set; }
        public string assinatura { get; set; }
    }
}
