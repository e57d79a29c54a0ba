/*
 * Four point-item kinds; None is 0, which is the default value of an unset field.
 */
namespace BranoZa.Library
{
	public enum CtPointItemType
	{
		None,

		Total,

		Used,

		NetTotal
	}
}
