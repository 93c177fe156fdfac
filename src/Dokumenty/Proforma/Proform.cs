using System;

namespace SelroTro.Dokumenty.Proforma
{
	public enum Proform
	{
	}
}
