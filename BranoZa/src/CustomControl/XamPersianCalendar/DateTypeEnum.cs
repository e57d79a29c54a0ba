/*
 * Three date kinds; Normal, value 0, is the default value of an unset field.
 */
namespace BranoZa.CustomControl.XamPersianCalendar
{
	public enum DateTypeEnum
	{
		Normal,

		Month,

		Year
	}
}
