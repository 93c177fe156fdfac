using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SelroTro.ModulBazowy
{
	/// <summary>
	/// The registry of the program's modules by name: every module class of the program (a FmModulBazowy with a
	/// parameterless constructor, which only describes the module) under the Nazwa that constructor gives it.
	/// </summary>
	public static class CLModuly
	{
		public static readonly Dictionary<string, CLModul> ListaModulow = ZnajdzModuly();

		private static Dictionary<string, CLModul> ZnajdzModuly()
		{
			var moduly = new Dictionary<string, CLModul>();
			IEnumerable<Type> typy = Assembly.GetExecutingAssembly().GetTypes()
				.Where(t => t.IsSubclassOf(typeof(FmModulBazowy)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
			foreach (Type typ in typy)
				using (var opis = (FmModulBazowy)Activator.CreateInstance(typ))
					moduly[opis.Nazwa] = new CLModul(typ);
			return moduly;
		}
	}
}
