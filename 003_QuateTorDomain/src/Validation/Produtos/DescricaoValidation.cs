/*
 * Rejects null or empty descriptions and accepts others whose trimmed length is at most 120
 * characters.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class DescricaoValidation
    {
        public static bool DescricaoValidar(string descricao)
        {
            if (string.IsNullOrEmpty(descricao))
            {
                return false;
            }

            return descricao.Trim().Length <= 120;
        }
    }
}
