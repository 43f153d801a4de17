/*
 * Picks CPF or CNPJ checking by the string's length alone, compared with each validator's
 * QuantidadeDigitos; a length matching neither leaves the result false without further checks.
 */
using QuateTor.Infra.Criptografia;

namespace QuateTor.Domain.Validation.Documentos
{
    public class CpfCnpjValidation
    {
        public static bool CpfCnpjValidar(string cpfCnpj)
        {
            bool validarCpfCnpj = false;

            if (cpfCnpj.Length == CpfValidation.QuantidadeDigitos)
            {
                validarCpfCnpj = CpfValidation.ValidarCpf(cpfCnpj);
            }
            else if (cpfCnpj.Length == CnpjValidation.QuantidadeDigitos)
            {
                validarCpfCnpj = CnpjValidation.ValidarCnpj(cpfCnpj);
            }

            return validarCpfCnpj;
        }
    }
}
