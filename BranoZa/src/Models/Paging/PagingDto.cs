/*
 * The same paging shape appears twice: the non-generic form keeps ExtraData as object and the
 * generic form keeps it as T, so callers choose typed or untyped extras.
 */
namespace BranoZa.Models.Paging
{
    public class PagingDto
	{
        public int Page { get; set; }
        public int PageCount { get; set; }
        public object ExtraData { get; set; }
	}

    public class PagingDto<T>
    {
        public int Page { get; set; }
        public int PageCount { get; set; }
        public T ExtraData { get; set; }
    }
}
