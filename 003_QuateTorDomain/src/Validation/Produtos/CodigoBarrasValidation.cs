/*
 * Checks a GTIN barcode in stages that stop at the first failure: not blank, a trimmed length of
 * 8, 12, 13 or 14, text that parses as a number, and finally a check digit recomputed from the
 * other digits that must match the last character.
 */
namespace QuateTor.Domain.Validation.Produtos
{
   public class CodigoBarrasValidation
    {
       public static bool QuantidadeDeCaracteresDoCodigoBarrasValidar(string codigoBarras)
       {
           switch (codigoBarras.Length)
           {
               case 8:
                   return true;
               case 12:
                   return true;
               case 13:
                   return true;
               case 14:
                   return true;
               default:
                   return false;
           }
       }

        public static bool CodigoBarrasContemApenasNumero(string codigoBarras)
        {
            return Numeros.NumeroValidation.NumeroValidar(codigoBarras);
        }

        public static bool Validar(string codigoBarras)
        {
            if (Geral.StringValidacao.StringEstaVazia(codigoBarras))
            {
                return false;
            }
            // Trimming happens before the length test, so surrounding spaces don't change the
            // accepted lengths.
            codigoBarras = codigoBarras.Trim();

            if (!QuantidadeDeCaracteresDoCodigoBarrasValidar(codigoBarras))
            {
                return false;
            }

            if (!CodigoBarrasContemApenasNumero(codigoBarras))
            {
                return false;
            }

            string digitoVerificador = codigoBarras.Substring(codigoBarras.Length - 1);
            // Left-padding to 13 digits means the digit just before the check digit always gets
            // weight 3, whatever the barcode length.
            string semDigitoVerificador = codigoBarras.Substring(0, codigoBarras.Length - 1).PadLeft(13, '0');
            int[] pesos = { 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3 };
            int somaTotal = 0;
            int somaTotalMultiplicadaPorDez = 0;
            string digitoCalculo = "";

            for (int i = 0; i < pesos.Length; i++)
            {
                int valorNumerico = int.Parse(semDigitoVerificador[i].ToString());
                somaTotal += pesos[i] * valorNumerico;
            }

            // Steps up to the first multiple of ten above the sum. The largest possible sum is
            // 243, so 100 steps always reach it.
            for (int i = 0; i < 100; i++)
            {
                somaTotalMultiplicadaPorDez += 10;
                if (somaTotalMultiplicadaPorDez > somaTotal)
                {
                    digitoCalculo = (somaTotalMultiplicadaPorDez - somaTotal).ToString();

                    if (digitoCalculo.Length <= 1)
                    {
                        break;
                    }

                    // A difference of 10 means the sum was already a multiple of ten, and keeping
                    // the last character turns it into 0. Example: "12345670" pads to
                    // 0000001234567, sum 60, next multiple 70, difference 10, digit 0, which
                    // matches.
                    digitoCalculo = digitoCalculo.Substring(digitoCalculo.Length - 1, 1);
                    break;
                }
            }

            return (digitoCalculo.Equals(digitoVerificador));
            }
        }
}
