/*
 * Declares an empty class with no fields, properties or methods.
 */
using System.Windows.Forms;

namespace QuateTor.UI.Comum.Classes
{
    public class Bloqueio
    {

    }
}
