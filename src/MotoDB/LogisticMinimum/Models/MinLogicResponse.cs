namespace SelroTro.MotoDB.LogisticMinimum.Models
{
	/// <summary>
	/// Whether the contractor's WZs of the day reach the logistics minimum (the value a delivery is worth sending for).
	/// </summary>
	public enum MinLogicResponse
	{
		EXCEEDED,
		NOT_EXCEEDED
	}
}
