/*
 * Tells two purchase kinds apart: Product is 0 and Order is 1.
 */
namespace BranoZa.Library
{
	public enum BuyResultType
	{
		Product,

		Order
	}
}
