/*
 * Checks how FmNoweArtykuly turns lines "id|prefix|index|name" into rows of its tvArtykuly list.
 * The prefix becomes the item text, the index and name become subitems, and the numeric id goes
 * into Tag. The constructor throws IndexOutOfRangeException for a line with fewer than four fields
 * and FormatException for a non-numeric id.
 */
using System;
using System.Collections.Generic;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmNoweArtykulyTests
	{
		[Fact]
		public void PokazujeDaneLinie()
		{
			using (var fm = new FmNoweArtykuly(new List<string> { "12|BO|0451103|Filtr oleju", "13|MN|W712|Filtr" }))
			{
				var lista = (ContainerListView)fm.Controls["tvArtykuly"];

				Assert.Equal(2, lista.Items.Count);
				Assert.Equal("BO", lista.Items[0].Text);
				Assert.Equal("0451103", lista.Items[0].SubItems[1].Text);
				Assert.Equal("Filtr oleju", lista.Items[0].SubItems[2].Text);
				// Tag holds a boxed int, so it equals 13 only as an int.
				Assert.Equal(13, lista.Items[1].Tag);
			}
		}

		[Fact]
		public void SortujeNazwyJakoTekst()
		{
			using (var fm = new FmNoweArtykuly(new List<string> { "12|BO|0451103|Zawór", "13|MN|W712|Amortyzator" }))
			{
				var lista = (ContainerListView)fm.Controls["tvArtykuly"];

				// Sorting the name column as text puts "Amortyzator" before "Zawór".
				lista.Sort(2, true, false);

				Assert.Equal("Amortyzator", lista.Items[0].SubItems[2].Text);
			}
		}

		[Fact]
		public void OdrzucaLinieBezWszystkichPol()
		{
			Assert.Throws<IndexOutOfRangeException>(() => new FmNoweArtykuly(new List<string> { "12|BO|0451103" }));
		}

		[Fact]
		public void OdrzucaLinieZNieliczbowymNumerem()
		{
			Assert.Throws<FormatException>(() => new FmNoweArtykuly(new List<string> { "x|BO|0451103|Filtr oleju" }));
		}
	}
}
