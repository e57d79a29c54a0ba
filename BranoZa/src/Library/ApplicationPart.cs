/*
 * Five application parts, each tagged with a Description attribute label; their values run from 0
 * to 4 in the order declared.
 */
namespace BranoZa.Library
{
	using System.ComponentModel;

	/// <summary>
	///   بخش های اپلیکیشن
	/// </summary>
	[Description("بخش های اپلیکیشن")]
	public enum ApplicationPart
	{
		[Description("محصولات")]
		Products,

		[Description("سفارشات")]
		Orders,

		[Description("اخبار")]
		CafeNews,

		[Description("مشاوره")]
		Advisement,

		[Description("مشاغل")]
		Shops
	}
}
