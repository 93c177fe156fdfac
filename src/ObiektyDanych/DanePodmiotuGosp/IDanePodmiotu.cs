namespace SelroTro.ObiektyDanych.DanePodmiotuGosp
{
	/// <summary>
	/// The data of a business: its name and address.
	/// </summary>
	public interface IDanePodmiotu<T>
	{
		DanePodstawowePodmiotu DanePodstawowe { get; }
		AdresPodmiotu Adres { get; }
	}
}
