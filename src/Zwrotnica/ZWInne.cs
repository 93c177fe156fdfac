using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Other data access of the module: the error log, warehouse handling, a document's HTML and its KSeF e-invoice.
	/// </summary>
	public partial class ZWInne
	{
		/// <summary>
		/// Records an error of the module (table bledy).
		/// </summary>
		public void ZapiszBlad(string miejsce, string opis, Exception wyjatek)
		{
			BazaDanych.Wykonaj("INSERT INTO bledy (data, uzyt_id, tresc) VALUES (@data, @uzytId, @tresc)",
				new { data = ZWDokument.DataBazy(DateTime.Now), uzytId = CLUzytkownik.Uzytkownik?.Uzyt_id ?? 0, tresc = miejsce + ": " + opis + (wyjatek == null ? "" : "\n" + wyjatek) });
		}

		/// <summary>
		/// Whether a warehouse of the branch (of any branch when 0) is worked with warehouse terminals.
		/// </summary>
		public bool CzyObslugaMagazynowa(int filiaId)
		{
			return Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM magazyny WHERE obsluga_terminali = 'T' AND (@filiaId <= 0 OR filia_id = @filiaId)", new { filiaId })) > 0;
		}

		/// <summary>
		/// The document as an HTML page: title, contractor, one row per line with net (cenyNettoBrutto "N") or gross
		/// ("B") prices, totals; dopisek (when not empty) under the title, and ORYGINAŁ or KOPIA.
		/// </summary>
		public string CreateDocumentHtml(int dokId, string rodzaj, string dopisek, string cenyNettoBrutto, bool oryginal)
		{
			CLDokumentBase dok = CLDokumentBase.JestMagazynowy(rodzaj) ? (CLDokumentBase)CLDokumentMag.ZwrocDokumentMag(dokId) : CLDokumentSp.ZwrocDokumentSp(dokId);
			if (dok == null)
				return null;
			bool brutto = cenyNettoBrutto == "B";
			string tytul = WebUtility.HtmlEncode((Convert.ToString(BazaDanych.Wartosc("SELECT prefiks FROM numeracja_prefiksy WHERE rodzaj = @Rodzaj", new { dok.Rodzaj })) ?? dok.Rodzaj) + " " + dok.Numer);
			var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + tytul + "</title></head><body>");
			html.Append("<h1>").Append(tytul).Append("</h1>");
			if (!string.IsNullOrEmpty(dopisek))
				html.Append("<p>").Append(WebUtility.HtmlEncode(dopisek)).Append("</p>");
			html.Append("<p>").Append(oryginal ? "ORYGINAŁ" : "KOPIA").Append("</p>");
			html.Append("<p>").Append(dok.DataWystawienia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).Append(" ").Append(WebUtility.HtmlEncode(dok.KontrSkrot)).Append("</p>");
			html.Append("<table><tr><th>Indeks</th><th>Nazwa</th><th>Ilość</th><th>").Append(brutto ? "Cena brutto" : "Cena netto").Append("</th><th>Wartość</th></tr>");
			foreach (DataRow w in new ZWDokument().ZaladujPozycjeDokumentu(dokId, rodzaj, "N").Rows)
			{
				decimal ilosc = ZWDokument.Dec(w["ilosc"]), cena = ZWDokument.Dec(w["cena"]);
				if (brutto)
					cena = Math.Round(cena * (1 + ZWDokument.Dec(w["procent_vat"]) / 100), 2, MidpointRounding.AwayFromZero);
				html.Append("<tr><td>").Append(WebUtility.HtmlEncode(w["prefiks"] + " " + w["indeks"])).Append("</td><td>")
					.Append(WebUtility.HtmlEncode((w["zmieniona_nazwa"] is DBNull ? w["nazwa"] : w["zmieniona_nazwa"]).ToString())).Append("</td><td>")
					.Append(ilosc.ToString("0.##", CultureInfo.CurrentCulture)).Append("</td><td>").Append(cena.ToString("0.00", CultureInfo.CurrentCulture)).Append("</td><td>")
					.Append(Math.Round(cena * ilosc, 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.CurrentCulture)).Append("</td></tr>");
			}
			html.Append("</table><p>Netto ").Append(dok.Netto.ToString("0.00", CultureInfo.CurrentCulture)).Append(", VAT ").Append(dok.Vat.ToString("0.00", CultureInfo.CurrentCulture))
				.Append(", Brutto ").Append((dok.Netto + dok.Vat).ToString("0.00", CultureInfo.CurrentCulture)).Append("</p>");
			if (dok.DrukowanieUwag == "T" && dok.Uwagi != "")
				html.Append("<p>").Append(WebUtility.HtmlEncode(dok.Uwagi)).Append("</p>");
			return html.Append("</body></html>").ToString();
		}

		/// <summary>
		/// Sends the issued invoice to KSeF as an FA XML (paragonowa: an invoice made for a receipt) and stores the
		/// KSeF number it gets; returns the number, "" when the document is not an issued invoice.
		/// </summary>
		public string UtworzFaktureKsef(int dokId, bool paragonowa)
		{
			return WyslijDoKsef(dokId, "F", paragonowa);
		}

		/// <summary>
		/// Sends the issued invoice correction to KSeF as an FA XML (KOR) and stores the KSeF number it gets.
		/// </summary>
		public string UtworzKorekteKsef(int dokId)
		{
			return WyslijDoKsef(dokId, "K", false);
		}

		private static string WyslijDoKsef(int dokId, string rodzaj, bool paragonowa)
		{
			CLDokumentSp dok = CLDokumentSp.ZwrocDokumentSp(dokId);
			if (dok == null || dok.Rodzaj != rodzaj || dok.Status != "W")
				return "";
			string nipSprzedawcy = CLConfig.OdczytajWartoscGlobal("nip") ?? "";
			string nipNabywcy = Convert.ToString(BazaDanych.Wartosc("SELECT nip FROM kontrahenci WHERE kontr_id = @KontrId", new { dok.KontrId })) ?? "";
			XNamespace fa = "http://crd.gov.pl/wzor/2023/06/29/12648/";
			var xml = new XElement(fa + "Faktura",
				new XElement(fa + "Podmiot1", new XElement(fa + "NIP", nipSprzedawcy)),
				new XElement(fa + "Podmiot2", new XElement(fa + "NIP", nipNabywcy), new XElement(fa + "Nazwa", dok.KontrSkrot)),
				new XElement(fa + "Fa",
					new XElement(fa + "P_1", dok.DataWystawienia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
					new XElement(fa + "P_2", dok.Numer),
					new XElement(fa + "RodzajFaktury", rodzaj == "K" ? "KOR" : "VAT"),
					rodzaj == "K" ? new XElement(fa + "DaneFaKorygowanej", new XElement(fa + "NrFaKorygowanej", dok.NrKorygowanej)) : null,
					paragonowa ? new XElement(fa + "FP", 1) : null,
					new XElement(fa + "P_13_1", dok.Netto.ToString("0.00", CultureInfo.InvariantCulture)),
					new XElement(fa + "P_14_1", dok.Vat.ToString("0.00", CultureInfo.InvariantCulture)),
					new XElement(fa + "P_15", (dok.Netto + dok.Vat).ToString("0.00", CultureInfo.InvariantCulture)),
					new ZWDokument().ZaladujPozycjeDokumentu(dokId, rodzaj, "N").Rows.Cast<DataRow>().Select((w, i) => new XElement(fa + "FaWiersz",
						new XElement(fa + "NrWierszaFa", i + 1),
						new XElement(fa + "P_7", (w["zmieniona_nazwa"] is DBNull ? w["nazwa"] : w["zmieniona_nazwa"]).ToString()),
						new XElement(fa + "P_8B", ZWDokument.Dec(w["ilosc"]).ToString(CultureInfo.InvariantCulture)),
						new XElement(fa + "P_9A", ZWDokument.Dec(w["cena"]).ToString(CultureInfo.InvariantCulture)),
						new XElement(fa + "P_12", ZWDokument.Dec(w["procent_vat"]).ToString("0.##", CultureInfo.InvariantCulture))))));
			string numer = KsefSerwis.WyslijFakture(nipSprzedawcy, xml.ToString());
			new ZWDokument().ZapiszNumerKsefNaDoksp(dokId, numer);
			return numer;
		}
	}
}
