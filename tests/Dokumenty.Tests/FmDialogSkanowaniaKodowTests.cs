/*
 * Drives the barcode dialog modally. The Shown handler types a code, then either clicks the
 * confirm button or just closes the window, and the helper then reads KodKreskowy: the code when
 * confirmed, null otherwise.
 */
using System.Windows.Forms;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
    public class FmDialogSkanowaniaKodowTests
    {
        private static string Skanuj(bool zatwierdz)
        {
            using (var dialog = new FmDialogSkanowaniaKodow())
            {
                // The handler runs inside the modal loop once the form is visible; without it
                // ShowDialog would block the test forever.
                dialog.Shown += (s, e) =>
                {
                    dialog.Controls["kodKreskowyTextbox"].Text = "5901234123457";
                    if (zatwierdz)
                        ((Button)dialog.Controls["ZatwierdzButton"]).PerformClick();
                    else
                        dialog.Close();
                };
                dialog.ShowDialog();
                // Read after ShowDialog returns but before the using block disposes the dialog.
                return dialog.KodKreskowy;
            }
        }

        [Fact]
        public void ZatwierdzonyKodWracaWKodKreskowy()
        {
            Assert.Equal("5901234123457", Skanuj(true));
        }

        [Fact]
        public void ZamknietyInaczejDajeNull()
        {
            Assert.Null(Skanuj(false));
        }
    }
}
