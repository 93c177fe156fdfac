using System.Windows.Forms;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// The program's numbered texts and message boxes. The texts are kept out of sight: a number stands for itself.
	/// </summary>
	public class CLKomunikaty
	{
		private const string Tytul = "SelroTro";

		public string ZwrocTekst(int numer)
		{
			return "#" + numer;
		}

		public void Blad(int numer) { Blad(ZwrocTekst(numer)); }

		public void Blad(string tekst)
		{
			MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void Uwaga(int numer) { Uwaga(ZwrocTekst(numer)); }

		public void Uwaga(string tekst)
		{
			MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public void Informacja(int numer) { Informacja(ZwrocTekst(numer)); }

		public void Informacja(string tekst)
		{
			MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void Info(string tekst) { Informacja(tekst); }

		public DialogResult Pytanie(int numer) { return Pytanie(ZwrocTekst(numer)); }

		public DialogResult Pytanie(string tekst)
		{
			return MessageBox.Show(tekst, Tytul, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// A question whose default answer is No.
		/// </summary>
		public DialogResult PytanieCDomNie(string tekst)
		{
			return MessageBox.Show(tekst, Tytul, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		}

		public void BrakUprawnien()
		{
			Uwaga("Brak uprawnień.");
		}
	}
}
