/*
 * Five sort orders, from Newest (0) to Subjective (4), in the order declared.
 */
namespace BranoZa.Library
{
	public enum AmazingSort
	{
		Newest,

		BestSelling,

		MaxDiscount,

		MinDiscount,

		Subjective
	}
}
