/*
 * Holds a cheque's bank, branch and account codes, with each check digit kept as its own string.
 */
namespace QuateTor.Domain.Entities.Bancarios
{
    public class ChequeConta
    {
        public string BancoCodigo { get; set; }
        public string AgenciaCodigo { get; set; }
        public string AgenciaDigito { get; set; }
        public string ContaCodigo { get; set; }
        public string ContaDigito { get; set; }
    }
}
