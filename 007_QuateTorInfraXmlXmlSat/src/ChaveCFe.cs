namespace QuateTor.Infra.Xml.XmlSat
{
    /// <summary>
    /// The access key of a CF-e as the SAT gives it ("CFe" and 44 digits: UF, year and month,
    /// issuer CNPJ, model 59, SAT serial number, CF-e number, code and check digit), with the
    /// parts that the programs read from it.
    /// </summary>
    public class ChaveCFe
    {
        public string Chave { get; set; }

        /// <summary>
        /// The 44 digits, without the three-letter prefix.
        /// </summary>
        private string Digitos
        {
            get { return string.IsNullOrEmpty(Chave) || Chave.Length < 47 ? (Chave ?? string.Empty).PadLeft(47, '0') : Chave.Substring(3); }
        }

        public string NumeroSerieEquipamentoSat
        {
            get { return Digitos.Substring(22, 9); }
        }

        public int NumeroCFe
        {
            get { return int.Parse(Digitos.Substring(31, 6)); }
        }
    }
}
