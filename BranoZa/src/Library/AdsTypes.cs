namespace BranoZa.Library
{
	/// <summary>
	/// Member names are Persian words, so code that matches them by name must use the exact
	/// spelling.
	/// </summary>
	public enum AdsTypes
	{
		کلیکی,

		زمانی,// نمایش چند ثانیه ای

		نمایشی
	}
}
