/*
 * Four searchable app areas, valued 0 to 3 in the order declared.
 */
namespace BranoZa.Library
{
	public enum AppSearchPart
	{
		Products,

		Orders,

		Shops,

		News,
	}
}
