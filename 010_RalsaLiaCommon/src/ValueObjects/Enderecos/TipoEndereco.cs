/*
 * Lists street-type prefixes for addresses, with explicit values running from 0 (Rua) to 42 (Vila)
 * without gaps, 43 names in all.
 */
namespace RalsaLia.Common.ValueObjects.Enderecos
{
    public enum TipoEndereco
    {
        #region [Enums]

        /// <summary>
        /// Explicit numbers keep each name's integer fixed even if entries are reordered, so a
        /// stored value keeps its meaning.
        /// </summary>
        Rua = 0,
        Avenida = 1,
        Aeroporto = 2,
        Alameda = 3,
        Area = 4,
        Campo = 5,
        Chacara = 6,
        Colonia = 7,
        Condominio = 8,
        Conjunto = 9,
        Distrito = 10,
        Esplanada = 11,
        Estacao = 12,
        Estrada = 13,
        Favela = 14,
        Fazenda = 15,
        Feira = 16,
        Jardim = 17,
        Ladeira = 18,
        Lago = 19,
        Lagoa = 20,
        Loteamento = 21,
        Morro = 22,
        Nucleo = 23,
        Parque = 24,
        Passarela = 25,
        Patio = 26,
        Praca = 27,
        Quadra = 28,
        Recanto = 29,
        Residencial = 30,
        Rodovia = 31,
        Setor = 32,
        Sitio = 33,
        Travessa = 34,
        Trecho = 35,
        Trevo = 36,
        Vale = 37,
        Vereda = 38,
        Via = 39,
        Viaduto = 40,
        Viela = 41,
        Vila = 42 

        #endregion
    }
}
