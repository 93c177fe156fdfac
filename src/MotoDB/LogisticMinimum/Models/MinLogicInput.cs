/*
 * Holds a contractor id, a date and a document number together.
 */
using System;

namespace SelroTro.MotoDB.LogisticMinimum.Models
{
	public class MinLogicInput
	{
		public int ContractorId { get; set; }
		public DateTime CurrentDate { get; set; }
		public string DocumentNumber { get; set; }
	}
}
