namespace QuateTor.Domain.Validation.Documentos
{
    using System;





    /// <summary>
    /// Checks a CPF by its two check digits, which are computed from the first nine and first ten
    /// digits.
    /// </summary>
    public class CpfValidation
    {
        /// <summary>
        /// Dots and hyphens are removed and shorter input is left-padded with zeros, so "123" is
        /// checked as "00000000123". Other non-digit characters make the CPF invalid.
        /// </summary>
        public static bool ValidarCpf(string cpf)
        {
            // Remove os Caracteres que porventura tenha 
            cpf = cpf.Replace(".", "").Replace("-", "");

            // CPF deve conter 11 caracteres no formato 00000000000 exemplo: 12345678912
            if (cpf.Length > 11)
                return false;

            // Caso o cpf informado possua até 10 caracteráceres vamos colocar uma casa 0 até completar 11
            while (cpf.Length != 11)
                cpf = "0" + cpf;


            // Variável Booleana para verificar se Todos os Caracteres são Iguais
            bool igual = true;

            // Checa se todos os números se repetem
            for (int contaDigito = 1; contaDigito < 11 && igual; contaDigito++)
                if (cpf[contaDigito] != cpf[0])
                    igual = false;

            // Isso torna a aplicação mais rápida, pois se CPF inválido não faz sentido fazer a validação
            if (igual || cpf == "12345678909")
                return false;

            // Caso CPF informado possua 11 Caracteres no mesmo formato exemplo:00000000000 vamos fazer a válidação do CPF

            // Cria um Array de inteiros para fazes as validações
            var numeros = new int[11];

            // percorre o cpf como array de Caracteres e atribiu ao array de inteiros
            for (int i = 0; i < 11; i++)
            {
                if (cpf[i] < '0' || cpf[i] > '9')
                    return false;
                numeros[i] = int.Parse(cpf[i].ToString());
            }

            // Variável que vai guardar a somatória
            int somatoria = 0;


            // Essa estrutura de repetição realiz os seguintes passos
            // quantidade de digitos -2 vezes, logo nesse caso 9 vezes
            // primeiro valor começando da esquerda para direita é multiplicado por 10 e somado a somatória
            // o próximo valor é multiplicado por 9, e os próximos serão multiplicados 8,7,6,5,4,3,2 e soma a somatóra respectivamente

            for (int i = 0; i < QuantidadeDigitos - 2; i++)
                somatoria += (QuantidadeDigitos - 1 - i) * numeros[i];


            // O resto da divisão inteira por 11 da soma ponderada é armazenada
            int somatoriaRestoMenosUm = somatoria % 11;

            // Verifica se esse resto é igual a 1 ou 0; nesse caso o dígito
            // na casa da quantidade de digitos -2 deve ser 0
            if (somatoriaRestoMenosUm == 1 || somatoriaRestoMenosUm == 0)
            {
                // A remainder of 0 or 1 requires the tenth digit to be 0. Otherwise the digit must
                // be 11 minus the remainder: a sum of 230 gives 230 % 11 = 10, so the digit must
                // be 1.
                if (numeros[QuantidadeDigitos - 2] != 0)
                    return false;
            }
            else
                if (numeros[QuantidadeDigitos - 2] != 11 - somatoriaRestoMenosUm)
                return false;


            // Refaz o Mesmo Procedimento para o último Número do CPF
            somatoria = 0;
            // The weights run from 11 down to 2 over the first ten digits, so the tenth digit,
            // already checked, also counts toward the eleventh.
            for (int i = 0; i < 10; i++)
                somatoria += (11 - i) * numeros[i];

            // Same rule as for the tenth digit: a remainder of 0 or 1 means 0, otherwise 11 minus
            // the remainder.
            somatoriaRestoMenosUm = somatoria % 11;
            if (somatoriaRestoMenosUm == 1 || somatoriaRestoMenosUm == 0)
            {
                if (numeros[10] != 0)
                    return false;
            }
            else
                if (numeros[10] != 11 - somatoriaRestoMenosUm)
                return false;

            // Reached only when the length is at most 11, not all digits are equal, and both check
            // digits match.
            return true;
        }

        /// <summary>
        /// Total digit count. The first pass uses it for nine digits with weights 10 down to 2, and
        /// for the index of the tenth digit.
        /// </summary>
        public static int QuantidadeDigitos => 11;
    }
}
