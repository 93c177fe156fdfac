using System;

namespace SelroTro.MotoDB.LogisticMinimum.Models
{
	public enum MinLogicResponse
	{
	}
}
