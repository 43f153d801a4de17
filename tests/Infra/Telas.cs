using System;
using System.Linq;
using System.Windows.Forms;

namespace QuateTor.Tests.Infra
{
    /// <summary>
    /// Answers the windows a screen opens while a test drives it, as its user would: every 100 ms
    /// the open forms are handed to responder; message boxes are answered Yes.
    /// </summary>
    public static class Telas
    {
        public static T Responder<T>(Func<T> abrir, Action<Form> responder = null)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var tela in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                    {
                        if (tela.GetType().Name == "MessageBoxForm")
                            tela.DialogResult = DialogResult.Yes;
                        else
                            responder?.Invoke(tela);
                    }
                };
                timer.Start();
                return abrir();
            }
        }
    }
}
