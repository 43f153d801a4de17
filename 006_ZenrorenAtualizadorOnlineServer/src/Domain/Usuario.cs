/*
 * A login account, with its credentials, permission level and active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public class Usuario
    {
        public int UsuarioId { get; set; }
        public System.DateTime DataHoraCadastro { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Login { get; set; }
        [DataType(DataType.Password, ErrorMessage = "")]
        public string Senha { get; set; }
        /// <summary>
        /// Stored as a number and read back with Enum.TryParse, which leaves the default value if
        /// parsing fails.
        /// </summary>
        public UsuarioPermissao UsuarioPermissao { get; set; }
        public bool Ativo { get; set; }
    }
}
