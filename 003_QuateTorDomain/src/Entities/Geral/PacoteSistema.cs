/*
 * Holds one system package type, set only through the constructor.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Geral
{
    public class PacoteSistema
    {
        public PacoteSistema(EnumPacoteSistemaTipo pacote)
        {
            Pacote = pacote;
        }

        public EnumPacoteSistemaTipo Pacote { get; private set; }
    }
}
