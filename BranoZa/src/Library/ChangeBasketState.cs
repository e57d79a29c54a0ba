/*
 * _ is value 0, the default; the other four states follow as 1 to 4.
 */
namespace BranoZa.Library
{
	public enum ChangeBasketState
	{
		_,
		EndInventory,
		EndBuild,
		ChangePrice,
		Deleted
	}
}
