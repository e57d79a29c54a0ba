/*
 * Two display modes for an address list: selecting an entry or a normal page.
 */
namespace BranoZa.Library
{
	public enum AddressListViewMode
	{
		SelectionMode,

		NormalPageMode
	}
}
