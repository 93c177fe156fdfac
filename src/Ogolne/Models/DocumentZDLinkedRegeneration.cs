using System;

namespace SelroTro.Ogolne.Models
{
	public class DocumentZDLinkedRegeneration
	{
	}
}
