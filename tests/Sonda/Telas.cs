using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuateTor.Tests.Infra
{
    /// <summary>
    /// Answers the windows a screen opens while a test drives it, as its user would: every 100 ms
    /// the open forms are handed to responder; message boxes are answered Yes and their texts kept
    /// in Mensagens and printed.
    /// </summary>
    public static class Telas
    {
        public static readonly List<string> Mensagens = new List<string>();

        public static T Responder<T>(Func<T> abrir, Action<Form> responder = null)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var tela in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                    {
                        if (tela.GetType().Name == "MessageBoxForm")
                        {
                            Mensagens.Add((string)tela.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela));
                            Console.WriteLine("MENSAGEM: " + Mensagens.Last());
                            tela.DialogResult = DialogResult.Yes;
                        }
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
