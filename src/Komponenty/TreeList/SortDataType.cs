namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// How a column's texts compare when the list is sorted by it: as text (String, Text, Alphabet), as numbers
	/// (Integer, Number, Numeric, Decimal) or as dates (Date, DateTime).
	/// </summary>
	public enum SortDataType
	{
		String,
		Text,
		Alphabet,
		Integer,
		Number,
		Numeric,
		Decimal,
		Date,
		DateTime
	}
}
