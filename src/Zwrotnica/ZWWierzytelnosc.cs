using System;

namespace SelroTro.Zwrotnica
{
	public partial class ZWWierzytelnosc
	{
	}
}
