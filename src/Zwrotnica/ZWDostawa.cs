using System;

namespace SelroTro.Zwrotnica
{
	public partial class ZWDostawa
	{
	}
}
