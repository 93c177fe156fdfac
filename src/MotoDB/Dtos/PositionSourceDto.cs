using System;

namespace SelroTro.MotoDB.Dtos
{
	public class PositionSourceDto
	{
	}
}
