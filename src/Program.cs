using System;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// The start of the documents module program: the database and the current user, then the module window in
    /// the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!Przygotuj())
                return;
            Application.Run(OknoGlowne());
        }

        /// <summary>
        /// The stand-in of the system's main window: a plain MDI container that shows the documents module window
        /// as its MDI child, where the module expects to stand.
        /// </summary>
        public static Form OknoGlowne()
        {
            var okno = new Form { Text = "SelroTro", IsMdiContainer = true, WindowState = FormWindowState.Maximized, Size = Screen.PrimaryScreen.WorkingArea.Size };
            new FmDokumenty(null) { MdiParent = okno }.Show();
            return okno;
        }

        /// <summary>
        /// Opens the database (made from the schema on the first start) and reads the current user, whose login
        /// is the local setting "Uzytkownik". False, with a message, when there is no such user.
        /// </summary>
        public static bool Przygotuj()
        {
            BazaDanych.Otworz().Dispose();
            if (CLUzytkownik.Uzytkownik != null)
                return true;
            MessageBox.Show("Brak użytkownika \"" + CLConfig.OdczytajWartosc("Uzytkownik") + "\" w bazie " + BazaDanych.Sciezka + ".", "SelroTro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
