using System.Linq;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych.Dokumenty
{
	/// <summary>
	/// Deletes a ZD in preparation together with the regeneration document tied to it.
	/// </summary>
	public class RemoveDocumentZDDecorator
	{
		/// <summary>
		/// False (with the reason in info) when a document of the pair is no longer in preparation or was not deleted.
		/// </summary>
		public bool RemoveDocumentZD(int dokId, out string info)
		{
			info = "";
			var dokumenty = new ZWPozycje().ZwrocDaneDokumentuZDOrazPowiazanejRegeneracji(dokId).ToList();
			var wystawiony = dokumenty.FirstOrDefault(d => d.DocumentStatus != "Z");
			if (wystawiony != null)
			{
				info = wystawiony.DocumentName;
				return false;
			}
			bool usuniete = true;
			MotoDB.BazaDanych.WTransakcji(() =>
			{
				foreach (var d in dokumenty)
					usuniete &= CLDokumentSp.SkasujDokumentSpPrzygotowanie(d.DocumentID, false, false);
			});
			return usuniete;
		}
	}
}
