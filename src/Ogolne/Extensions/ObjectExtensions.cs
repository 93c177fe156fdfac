using System;

namespace SelroTro.Ogolne.Extensions
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// A database value as a nullable value: null where the field holds no value.
		/// </summary>
		public static T? FromDbToNullable<T>(this object wartosc) where T : struct
		{
			if (wartosc == null || wartosc is DBNull)
				return null;
			return (T)Convert.ChangeType(wartosc, typeof(T));
		}
	}
}
