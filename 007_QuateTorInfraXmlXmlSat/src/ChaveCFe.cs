namespace QuateTor.Infra.Xml.XmlSat
{
    /// <summary>
    /// The access key of a CF-e (44 digits: UF, year and month, issuer CNPJ, model 59, SAT serial
    /// number, CF-e number, code and check digit), with the parts that the programs read from it.
    /// </summary>
    public class ChaveCFe
    {
        private string _chave;

        /// <summary>
        /// The key as the programs store it: the "CFe" prefix that the SAT gives it is left off, and
        /// the programs add it again where the SAT takes the key (the cancellation).
        /// </summary>
        public string Chave
        {
            get { return _chave; }
            set { _chave = value != null && value.StartsWith("CFe") ? value.Substring(3) : value; }
        }

        /// <summary>
        /// The last 44 characters, so a key that a reader gave a three-letter prefix of its own is
        /// read the same.
        /// </summary>
        private string Digitos
        {
            get { var chave = Chave ?? string.Empty; return chave.Length < 44 ? chave.PadLeft(44, '0') : chave.Substring(chave.Length - 44); }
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
