using System;

namespace SelroTro.ModulBazowy
{
	/// <summary>
	/// A module of the program in the registry: the class of its window.
	/// </summary>
	public class CLModul
	{
		public Type Typ { get; private set; }

		public CLModul(Type typ)
		{
			Typ = typ;
		}

		/// <summary>
		/// Opens a new window of the module through its constructor that takes the given parameter.
		/// </summary>
		public FmModulBazowy CreateInstance(object parametr)
		{
			return (FmModulBazowy)Activator.CreateInstance(Typ, parametr);
		}
	}
}
