using System;

namespace SelroTro.MotoDB.LogisticMinimum.Models
{
	public class MinLogicInput
	{
	}
}
