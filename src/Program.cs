using System;
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// The start of the documents module program.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
