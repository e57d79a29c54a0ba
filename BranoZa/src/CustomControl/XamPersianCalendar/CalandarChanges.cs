/*
 * Bit flags marking which calendar settings changed; All (7) sets all three bits.
 */
namespace BranoZa.CustomControl.XamPersianCalendar
{
	using System;

	[Flags]
	public enum CalandarChanges
	{
		MaxMin = 0x01,

		StartDate = 0x02,

		StartDay = 0x04,

		All = 0x07
	}
}
