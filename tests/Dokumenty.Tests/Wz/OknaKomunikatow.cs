using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SelroTro.Dokumenty.Tests
{
    /// <summary>
    /// While it lives, closes every message box as soon as it opens (from a WinForms timer, which ticks inside the
    /// box's modal loop) and keeps its text; questions get the given answers in turn, the rest OK.
    /// </summary>
    internal sealed class OknaKomunikatow : IDisposable
    {
        public readonly List<string> Teksty = new List<string>();
        private readonly Queue<DialogResult> odpowiedzi;
        private readonly HashSet<Form> zamkniete = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public OknaKomunikatow(params DialogResult[] odpowiedzi)
        {
            this.odpowiedzi = new Queue<DialogResult>(odpowiedzi);
            timer.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && zamkniete.Add(f)).ToList())
                {
                    Teksty.Add((string)okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno));
                    okno.DialogResult = this.odpowiedzi.Count > 0 ? this.odpowiedzi.Dequeue() : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
